/*
 * Empty request type for fetching all parameters; it carries no fields.
 */
namespace WebAccessCNC
{
    /// <summary>
    ///  取得所有參數API輸入
    /// </summary>
    public class AllInfoInput : BaseAPIInput
    {
        public AllInfoInput()
        {
        }
    }
}
