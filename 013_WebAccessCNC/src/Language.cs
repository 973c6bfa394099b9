namespace WebAccessCNC
{
}
