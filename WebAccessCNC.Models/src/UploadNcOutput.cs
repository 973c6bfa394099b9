namespace WebAccessCNC
{
    /// <summary>
    /// 取得要上下傳NC檔/開啟機台NC檔的暫存檔路徑回傳
    /// </summary>
    public class UploadNcOutput : BaseAPIOutput
    {

    }
}
