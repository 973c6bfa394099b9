// Stands in for the WebActivatorEx package (not served here): an assembly names a static method to run before the
// web application starts; ActivationManager, which ASP.NET runs at pre-start, calls every method so named.
using System;
using System.Collections;
using System.Reflection;
using System.Web;
using System.Web.Compilation;

[assembly: PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : Attribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName)
        {
            Type = type;
            MethodName = methodName;
        }

        public Type Type { get; private set; }

        public string MethodName { get; private set; }

        /// <summary>Calls the named public or non-public static method of Type.</summary>
        public void InvokeMethod()
        {
            MethodInfo method = Type.GetMethod(MethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                throw new ArgumentException(string.Format("{0} has no static method {1}", Type.FullName, MethodName));
            method.Invoke(null, null);
        }
    }

    public static class ActivationManager
    {
        static bool _hasRun;

        /// <summary>Runs the start methods of the web application's assemblies once (ASP.NET calls this at pre-start).</summary>
        public static void Run()
        {
            if (_hasRun)
                return;
            _hasRun = true;

            ICollection assemblies;
            try
            {
                assemblies = BuildManager.GetReferencedAssemblies();
            }
            catch (Exception)
            {
                assemblies = AppDomain.CurrentDomain.GetAssemblies();
            }
            foreach (Assembly assembly in assemblies)
                RunStartMethods(assembly);
        }

        public static void RunStartMethods(Assembly assembly)
        {
            foreach (PreApplicationStartMethodAttribute attribute in assembly.GetCustomAttributes(typeof(PreApplicationStartMethodAttribute), false))
                attribute.InvokeMethod();
        }
    }
}
