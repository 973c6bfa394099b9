/*
 * Declares an empty NI9234 class with only a parameterless constructor.
 */
namespace NISensors
{
    public class NI9234
    {
        public NI9234()
        {
        }
    }
}
