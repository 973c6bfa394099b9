namespace WebAccessCNC
{
    /// <summary>
    /// 取得NC檔內容回傳
    /// </summary>
    public class GetNcContentOutput : BaseAPIOutput
    {
    }
}
