// Stands in for Calleno.MMICommon.Log of the controller vendor's operator-interface library: the
// display text of an operation-log entry.
using Calleno.OpenCNC;

namespace Calleno.MMICommon
{
    public static class Log
    {
        public static string GetLogDisplay(Cnc.TOPLog log)
        {
            return log.Time.ToString("yyyy/MM/dd HH:mm:ss") + " " + log.Text;
        }
    }
}
