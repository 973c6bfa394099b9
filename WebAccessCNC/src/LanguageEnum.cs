/*
 * Maps each supported UI language to a fixed number, with its culture name in the Description
 * attribute.
 */
using System.Web;
using System.ComponentModel;

namespace WebAccessCNC
{
    public enum Language
    {
        [Description("en-US")]
        English = 1,
        [Description("zh-TW")]
        TraditionalChinese = 2,
        [Description("zh-CN")]
        SimplifiedChinese = 3,
        [Description("ja-JP")]
        Japanese = 4
    }

}
