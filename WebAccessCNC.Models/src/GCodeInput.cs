namespace WebAccessCNC
{
    /// <summary>
    ///  取得G code 
    /// </summary>
    public class GCodeInput : BaseAPIInput
    {
        public GCodeInput()
        {
            
        }
    }
}
