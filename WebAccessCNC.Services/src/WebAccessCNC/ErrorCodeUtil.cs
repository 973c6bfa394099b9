/*
 * Turns a numeric error code into a resource key and returns the localized message stored under
 * it.
 */
#region Using

using System;
using System.Resources;

#endregion

namespace WebAccessCNC
{
    public static class ErrorCodeUtil
    {
        /// <summary>
        /// 定义错误码格式化的编码布局
        /// </summary>
        public static int Carry = 16;

        public static string GetMessage(int code)
        {
            string message = string.Empty;
            string codeValue = string.Empty;
            if (code < 0)
            {
                // Negative codes use the two's-complement digits in base Carry, which must be 2,
                // 8, 10 or 16, so -1 becomes "CodeFFFFFFFF".
                codeValue = string.Format("Code{0}", Convert.ToString(code, Carry).ToUpper());
            }
            else
            {
                codeValue = string.Format("Code{0}", code);
            }

            // GetString returns null when no resource has this key.
            return Services.Resources.MelraTixErrorCode.ErrorCode.ResourceManager.GetString(codeValue);
        }
    }
}
