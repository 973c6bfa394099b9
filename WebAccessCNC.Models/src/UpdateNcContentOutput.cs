namespace WebAccessCNC
{
    /// <summary>
    /// 寫入NC檔內容回傳
    /// </summary>
    public class UpdateNcContentOutput : BaseAPIOutput
    {

    }
}
