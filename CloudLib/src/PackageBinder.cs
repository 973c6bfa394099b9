/*
 * Restricts deserialization: BindToType resolves each requested type name and returns the type
 * only when it passes the allow-list check, so any other type is rejected with a
 * SerializationException.
 */
using System;
using System.Runtime.Serialization;

namespace CloudLib
{
    // 回覆只准帶訊息的型別: 本程式庫的 Package/AppInfo、StructMsg 的結構, 及系統的基本型別、字串、日期與列舉; 其餘拒絕
    class PackageBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // An unresolvable name gives null and falls through to the exception.
            Type t = Type.GetType(typeName + ", " + assemblyName);
            if (t != null && (t.Assembly == typeof(Package).Assembly || t.Assembly == typeof(MitsubishiProxyLib.StructMsg).Assembly
                || t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(DateTime)))
                return t;
            throw new SerializationException("not a message type: " + typeName);
        }
    }
}
