namespace WebAccessCNC
{
    /// <summary>
    /// 匯入 MelraTix 機台資料進入資料庫內 API 輸出
    /// </summary>
    public class ImportDBMelraTixOutput : BaseAPIOutput
    {
    }
}
