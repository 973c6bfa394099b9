/*
 * Request and reply types for adding one maintenance item. The request carries the item's name,
 * use and life times, node, spec and supplier contact fields; the reply adds nothing to
 * BaseAPIOutput.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 新增保養單筆資料時輸入 API
    /// </summary>
    public class AddMaintSingleInput : BaseAPIInput
    {
        public string ItemName { get; set; }
        public double UseTime { get; set; }
        public double LifeTime { get; set; }
        public string PlcNode { get; set; }
        public string Spec { get; set; }
        public string Supplier { get; set; }
        public string Contact { get; set; }
        public string Telephone { get; set; }

        /// <summary>
        /// Sets every text field to empty and both times to 0, so a new request has no null
        /// strings.
        /// </summary>
        public AddMaintSingleInput()
        {
            this.ItemName = string.Empty;
            this.UseTime = 0;
            this.LifeTime = 0;
            this.PlcNode = string.Empty;
            this.Spec = string.Empty;
            this.Supplier = string.Empty;
            this.Contact = string.Empty;
            this.Telephone = string.Empty;
        }
    }
    /// <summary>
    /// 新增保養單筆資料時回傳 API
    /// </summary>
    public class AddMaintSingleOutput : BaseAPIOutput
    {

    }
}
