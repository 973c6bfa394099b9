namespace WebAccessCNC
{
    // API 輸入的基本父類別
    public class BaseAPIInput
    {
    }
}
