/*
 * Carries four coordinate arrays, each null until assigned; no length is enforced here.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 取得位置資訊 API 輸出
    /// </summary>
    public class PositionOutput : BaseAPIOutput
    {
        public double[] Abs { get; set; }

        public double[] Mach { get; set; }

        public double[] Rel { get; set; }

        public double[] Dist { get; set; }
    }
}
