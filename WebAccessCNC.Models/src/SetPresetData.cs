namespace WebAccessCNC
{
    /// <summary>
    /// 設定基準運轉值 API 輸入
    /// </summary>
    public class SetPresetDataInput : BaseAPIInput
    {
        public string PresetName { get; set; }

        public string[] PresetData { get; set; }
    }

    /// <summary>
    /// 設定基準運轉值 API 輸出
    /// </summary>
    public class SetPresetDataOutput : BaseAPIOutput
    {

    }
}
