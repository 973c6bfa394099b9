namespace WebAccessCNC
{
    /// <summary>
    /// 刪除保養單筆資料時輸入 API
    /// </summary>
    public class DelMaintSingleInput : BaseAPIInput
    {
        public string ItemName { get; set; }

        public DelMaintSingleInput()
        {
            this.ItemName = string.Empty;
        }
    }
    /// <summary>
    /// 刪除保養單筆資料時回傳 API
    /// </summary>
    public class DelMaintSingleOutput : BaseAPIOutput
    {

    }
}
