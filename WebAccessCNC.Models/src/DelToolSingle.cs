namespace WebAccessCNC
{
    /// <summary>
    /// 刪除刀具單筆資料時輸入 API
    /// </summary>
    public class DelToolSingleInput : BaseAPIInput
    {
        public int ToolNo { get; set; }

        public DelToolSingleInput()
        {
            this.ToolNo = 0;
        }
    }
    /// <summary>
    /// 刪除刀具單筆資料時回傳 API
    /// </summary>
    public class DelToolSingleOutput : BaseAPIOutput
    {

    }
}
