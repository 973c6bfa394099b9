/*
 * Empty request type for reading offset data; it carries no fields.
 */
namespace WebAccessCNC
{
    /// <summary>
    ///  取得補正量 
    /// </summary>
    public class OffsetDataInput : BaseAPIInput
    {
        public OffsetDataInput()
        {
            
        }
    }
}
