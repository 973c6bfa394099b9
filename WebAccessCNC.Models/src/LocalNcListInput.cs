/*
 * Empty request type for listing local files; it carries no fields.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 取得本機上檔按名列表Input
    /// </summary>
    public class LocalNcListInput : BaseAPIInput
    {
        public LocalNcListInput()
        {
        }
    }
}
