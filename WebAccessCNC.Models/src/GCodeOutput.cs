/*
 * Reply holding G code data as a string array, which stays null until it is set.
 */
namespace WebAccessCNC
{
    /// <summary>
    ///  取得G code 
    /// </summary>
    public class GCodeOutput : BaseAPIOutput
    {
        public string[] Gdata { get; set; }

        public GCodeOutput()
        {

        }
    }
}
