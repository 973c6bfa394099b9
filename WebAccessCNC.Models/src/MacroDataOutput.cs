/*
 * Reply with two arrays, MacroNumber and MacroData; both start null because the constructor sets
 * neither.
 */
namespace WebAccessCNC
{
    /// <summary>
    ///  取得 macro 變數 
    /// </summary>
    public class MacroDataOutput : BaseAPIOutput
    {
        public int[] MacroNumber { get; set; }

        public double[] MacroData { get; set; }

        public MacroDataOutput()
        {

        }
    }
}
