/*
 * Connection protocol codes with explicit values 1, 2, 4, 5 and 8, not in sequence.
 */
namespace AlroNix
{
    public enum DNC_PROTOCOL
    {
        DNC_PROT_COM = 4,
        DNC_PROT_DIO = 8,
        DNC_PROT_LSV2 = 1,
        DNC_PROT_RPC = 5,
        DNC_PROT_TCPIP = 2
    }
}
