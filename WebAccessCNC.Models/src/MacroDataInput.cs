namespace WebAccessCNC
{
    /// <summary>
    ///  取得 macro 變數 
    /// </summary>
    public class MacroDataInput : BaseAPIInput
    {
        public MacroDataInput()
        {

        }
    }
}
