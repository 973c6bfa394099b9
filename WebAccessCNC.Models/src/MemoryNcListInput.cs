/*
 * Empty request type for listing files in memory; it carries no fields.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 取得記憶體上檔按名列表Input
    /// </summary>
    public class MemoryNcListInput : BaseAPIInput
    {
        public MemoryNcListInput()
        {
        }
    }
}
