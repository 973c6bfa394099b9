// Stands in for the MelraTix CNC runtime (MelraTix.exe): generic dispatch of one request. <API> picks the project's
// *XmlInput class (WebAccessCNC.Models), the request is deserialized into it, ConnKey (and Pwd on writes) is checked,
// the handler named after the class (Runtime for SKY_*, else the port's Machine) fills the matching *XmlOutput from its
// state, and the output is serialized with SendId and ErrCode (plus the rows a handler adds where the model has none).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using WebAccessCNC.Models;
using WebAccessSDK;

namespace MelraTix
{
    public static class ErrCodes
    {
        public const int UnknownApi = 1, ConnKey = 2, WritePwd = 3, NotConnected = 4, NotFound = 5, Exists = 6, BadPara = 7;
    }

    public class ApiException : Exception
    {
        public int Code { get; }
        public ApiException(int code) : base("MelraTix error " + code) { Code = code; }
    }

    public class Dispatcher
    {
        static readonly Dictionary<string, Type> inputTypes = FindInputTypes();
        static readonly string[] writePrefixes = { "SET_", "Add_", "DEL_", "UPLOAD_" };
        readonly Runtime runtime;

        public Dispatcher(Runtime runtime)
        {
            this.runtime = runtime;
        }

        static Dictionary<string, Type> FindInputTypes()
        {
            var map = new Dictionary<string, Type>();
            foreach (Type type in typeof(BaseXmlInput).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BaseXmlInput)) && !t.IsAbstract))
            {
                var inputs = new List<BaseXmlInput>();
                if (type.GetConstructor(Type.EmptyTypes) != null) inputs.Add((BaseXmlInput)Activator.CreateInstance(type));
                if (type.GetConstructor(new[] { typeof(ProgramSource) }) != null)
                    foreach (ProgramSource source in Enum.GetValues(typeof(ProgramSource)))
                        inputs.Add((BaseXmlInput)Activator.CreateInstance(type, source));
                foreach (BaseXmlInput input in inputs.Where(i => !string.IsNullOrEmpty(i.API)))
                    map[input.API] = type;
            }
            return map;
        }

        public string Handle(string request, Machine machine)
        {
            XElement root = XDocument.Parse(request).Root;
            string api = (string)root.Element("API") ?? string.Empty;
            if (!inputTypes.TryGetValue(api, out Type inputType))
                return Error(root, ErrCodes.UnknownApi);

            var input = (BaseXmlInput)typeof(XmlParser).GetMethod("Deserialize").MakeGenericMethod(inputType).Invoke(null, new object[] { request });
            string name = inputType.Name.Substring(0, inputType.Name.Length - "XmlInput".Length);
            Type outputType = inputType.Assembly.GetType(inputType.FullName.Replace("XmlInput", "XmlOutput"));
            if (input == null || outputType == null) return Error(root, ErrCodes.BadPara);
            if (input.ConnKey != runtime.Settings.ConnectPwd) return Error(root, ErrCodes.ConnKey);
            if (writePrefixes.Any(p => api.StartsWith(p, StringComparison.Ordinal)) && input.WriteKey != runtime.Settings.WritePwd)
                return Error(root, ErrCodes.WritePwd);

            object target = runtime;
            MethodInfo handler = typeof(Runtime).GetMethod(name);
            if (handler == null)
            {
                if (machine == null) return Error(root, ErrCodes.NotConnected);
                target = machine;
                handler = typeof(Machine).GetMethod(name);
                if (handler == null) return Error(root, ErrCodes.UnknownApi);
            }

            var output = (BaseXmlOutput)Activator.CreateInstance(outputType);
            output.SendId = input.SendId;
            output.ErrCode = 0;
            object rows = null;
            try
            {
                object[] args = handler.GetParameters().Select(p =>
                    p.ParameterType == typeof(XElement) ? root : p.ParameterType == inputType ? input : (object)output).ToArray();
                lock (target) rows = handler.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                return Error(root, (ex.InnerException as ApiException)?.Code ?? ErrCodes.BadPara);
            }

            XDocument reply = XDocument.Parse(XmlParser.Serialize(output));
            if (rows is IEnumerable<XElement>) reply.Root.Add(rows);
            return reply.ToString();
        }

        static string Error(XElement request, int code)
        {
            return new XElement("CNC", new XElement("SendId", (string)request.Element("SendId") ?? string.Empty), new XElement("ErrCode", code)).ToString();
        }
    }
}
