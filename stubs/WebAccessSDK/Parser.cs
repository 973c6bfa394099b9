// Stands in for the SCADA SDK's WebAccessSDK.Parser: text to number/enum, invariant culture, the default on bad input.
using System;
using System.Globalization;

namespace WebAccessSDK
{
    public static class Parser
    {
        public static int ParseInt(string value)
        {
            int result;
            return int.TryParse(value?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        public static double ParseDouble(string value)
        {
            double result;
            return double.TryParse(value?.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result) ? result : 0d;
        }

        public static T ParseEnum<T>(string value, T defaultValue) where T : struct
        {
            T result;
            if (string.IsNullOrWhiteSpace(value) || !Enum.TryParse(value.Trim(), true, out result) || !Enum.IsDefined(typeof(T), result))
                return defaultValue;
            return result;
        }
    }
}
