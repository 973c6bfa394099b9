/*
 * Carries spindle and feed values, including two temperatures, as doubles that stay 0 until set.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 取得主軸資訊 API 輸出
    /// </summary>
    public class SpindleDataOutput : BaseAPIOutput
    {
        public double SpindleLoad { get; set; }

        public double ActFeed { get; set; }

        public double ActSpindle { get; set; }

        public double FCode { get; set; }

        public double SCode { get; set; }

        public double Spindle1Temp { get; set; }

        public double Spindle2Temp { get; set; }
    }
}
