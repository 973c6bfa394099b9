namespace WebAccessCNC
{
    /// <summary>
    /// 設定巨集變數 API 輸入
    /// </summary>
    public class SetMacroInput : BaseAPIInput
    {
        public int MacroNumber { get; set; }

        public double MacroData { get; set; }
    }

    /// <summary>
    /// 設定巨集變數 API 輸出
    /// </summary>
    public class SetMacroOutput : BaseAPIOutput
    {

    }
}
