/*
 * Holds four separate servo arrays; they start null, and nothing here keeps their lengths equal.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 取得伺服馬達資訊 API 輸出
    /// </summary>
    public class ServoDataOutput : BaseAPIOutput
    {
        public string[] ServerName { get; set; }

        public int[] ServoSpeed { get; set; }

        public int[] ServoLoad { get; set; }

        public double[] ServoTemp { get; set; }
    }
}
