/*
 * Reply for deleting a file; it adds nothing to BaseAPIOutput.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 刪除機台檔回傳
    /// </summary>
    public class DeleteNcOutput : BaseAPIOutput
    {
        public DeleteNcOutput()
        {
        }
    }
}
