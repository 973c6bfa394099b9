/*
 * Request and reply types for adding one tool record. The request carries the tool number and
 * type, time and part-count limits, cutting values, material and size data, and supplier contact
 * fields; the reply adds nothing to BaseAPIOutput.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 新增刀具單筆資料時輸入 API
    /// </summary>
    public class AddToolSingleInput : BaseAPIInput
    {
        public int ToolNo { get; set; }
        public string ToolType { get; set; }
        public double CycleTime { get; set; }
        public double LifeTime { get; set; }
        public int PartCount { get; set; }
        public int LifePartCount { get; set; }
        public int FeedRate { get; set; }
        public int SpindleSpeed { get; set; }
        public string WorkMaterial { get; set; }
        public string ToolMaterial { get; set; }
        public double Diameter { get; set; }
        public double ToolLength { get; set; }
        public string Supplier { get; set; }
        public string Contact { get; set; }
        public string Telephone { get; set; }
        /// <summary>
        /// Sets all fifteen properties. The six text fields become empty rather than null, and
        /// every numeric field becomes 0, which is already its default.
        /// </summary>
        public AddToolSingleInput()
        {
            this.ToolNo = 0;
            this.ToolType = string.Empty;
            this.CycleTime = 0;
            this.LifeTime = 0;
            this.PartCount = 0;
            this.LifePartCount = 0;
            this.FeedRate = 0;
            this.SpindleSpeed = 0;
            this.WorkMaterial = string.Empty;
            this.ToolMaterial = string.Empty;
            this.Diameter = 0;
            this.ToolLength = 0;
            this.Supplier = string.Empty;
            this.Contact = string.Empty;
            this.Telephone = string.Empty;
        }
    }
    /// <summary>
    /// 新增刀具單筆資料時回傳 API
    /// </summary>
    public class AddToolSingleOutput : BaseAPIOutput
    {

    }
}
