/*
 * Reply with a Title string array and a jagged double array of offset rows; both start null.
 */
namespace WebAccessCNC
{
    /// <summary>
    ///  取得補正量 
    /// </summary>
    public class OffsetDataOutput : BaseAPIOutput
    {
        public string[] Title { get; set; }

        public double[][] OffsetData { get; set; }

        public OffsetDataOutput()
        {

        }
    }
}
