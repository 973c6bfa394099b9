/*
 * Empty request type for reading other codes; it carries no fields.
 */
namespace WebAccessCNC
{
    /// <summary>
    ///  取得其他資訊
    /// </summary>
    public class OtherCodeInput : BaseAPIInput
    {
        public OtherCodeInput()
        {
            
        }
    }
}
