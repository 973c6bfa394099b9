namespace InterfaceLib
{
    // CloudAPI's StructMsg is the proxy contract of MitsubishiProxyLib (same structs, same Pwd-first calls).
    public class StructMsg : MitsubishiProxyLib.StructMsg { }
}
