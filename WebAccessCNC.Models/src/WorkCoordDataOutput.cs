/*
 * Holds coordinate names and a jagged double array of values, all null until set.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 取得工件座標 API 輸出
    /// </summary>
    public class WorkCoordDataOutput : BaseAPIOutput
    {
        public string[] Title { get; set; }

        public string[] CoordName { get; set; }

        public double[][] WorkCoord { get; set; }
    }
}
