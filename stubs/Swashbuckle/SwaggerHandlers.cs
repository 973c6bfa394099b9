// Stands in for Swashbuckle.Core (not served here): the handlers behind swagger/docs/{apiVersion} and swagger.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Swashbuckle.Application
{
    /// <summary>Builds the Swagger 2.0 document of the API from the ApiExplorer.</summary>
    public class SwaggerDocsHandler : HttpMessageHandler
    {
        readonly HttpConfiguration _httpConfig;
        readonly SwaggerDocsConfig _docsConfig;

        public SwaggerDocsHandler(HttpConfiguration httpConfig, SwaggerDocsConfig docsConfig)
        {
            _httpConfig = httpConfig;
            _docsConfig = docsConfig;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var version = request.GetRouteData().Values["apiVersion"] as string;
            HttpResponseMessage response;
            if (!string.Equals(version, _docsConfig.Version, StringComparison.OrdinalIgnoreCase))
                response = request.CreateErrorResponse(HttpStatusCode.NotFound, "Unknown API version: " + version);
            else
                response = new HttpResponseMessage(HttpStatusCode.OK)
                {
                    Content = new StringContent(BuildDocument(request).ToString(Formatting.Indented), Encoding.UTF8, "application/json")
                };
            return Task.FromResult(response);
        }

        public JObject BuildDocument(HttpRequestMessage request)
        {
            var definitions = new JObject();
            var paths = new JObject();
            var descriptions = _httpConfig.Services.GetApiExplorer().ApiDescriptions
                .OrderBy(d => d.RelativePath, StringComparer.Ordinal);

            foreach (ApiDescription api in descriptions)
            {
                string path = "/" + api.RelativePath.Split('?')[0];
                var item = paths[path] as JObject;
                if (item == null)
                    paths[path] = item = new JObject();

                var parameters = new JArray();
                foreach (ApiParameterDescription p in api.ParameterDescriptions)
                {
                    Type type = p.ParameterDescriptor != null ? p.ParameterDescriptor.ParameterType : typeof(string);
                    var parameter = new JObject { ["name"] = p.Name };
                    if (p.Source == ApiParameterSource.FromBody)
                    {
                        parameter["in"] = "body";
                        parameter["required"] = true;
                        parameter["schema"] = Schema(type, definitions);
                    }
                    else
                    {
                        bool inPath = path.IndexOf("{" + p.Name + "}", StringComparison.OrdinalIgnoreCase) >= 0;
                        parameter["in"] = inPath ? "path" : "query";
                        parameter["required"] = inPath || (p.ParameterDescriptor != null && !p.ParameterDescriptor.IsOptional);
                        foreach (var property in Schema(type, definitions).Properties())
                            parameter[property.Name] = property.Value;
                    }
                    parameters.Add(parameter);
                }

                // Every operation gets only a 200 response in this stub, void actions included,
                // while Swashbuckle gives a void action a 204 No Content response.
                var ok = new JObject { ["description"] = "OK" };
                Type responseType = api.ResponseDescription.ResponseType ?? api.ResponseDescription.DeclaredType;
                if (responseType != null && responseType != typeof(void) && !typeof(HttpResponseMessage).IsAssignableFrom(responseType))
                    ok["schema"] = Schema(responseType, definitions);

                // In this stub consumes and produces are always the two JSON types; Swashbuckle
                // takes them from the configured formatters, which by default also list XML and
                // form media types.
                item[api.HttpMethod.Method.ToLowerInvariant()] = new JObject
                {
                    ["tags"] = new JArray(api.ActionDescriptor.ControllerDescriptor.ControllerName),
                    ["operationId"] = api.ActionDescriptor.ControllerDescriptor.ControllerName + "_" + api.ActionDescriptor.ActionName,
                    ["consumes"] = new JArray("application/json", "text/json"),
                    ["produces"] = new JArray("application/json", "text/json"),
                    ["parameters"] = parameters,
                    ["responses"] = new JObject { ["200"] = ok }
                };
            }

            return new JObject
            {
                ["swagger"] = "2.0",
                ["info"] = new JObject { ["version"] = _docsConfig.Version, ["title"] = _docsConfig.Title },
                ["host"] = request.RequestUri.Authority,
                ["schemes"] = new JArray(request.RequestUri.Scheme),
                ["paths"] = paths,
                ["definitions"] = definitions
            };
        }

        /// <summary>The schema of a type; classes go to definitions once and are referenced.</summary>
        static JObject Schema(Type type, JObject definitions)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                type = type.GetGenericArguments()[0];
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                type = type.GetGenericArguments()[0];

            if (type == typeof(string) || type == typeof(char) || type == typeof(Guid))
                return new JObject { ["type"] = "string" };
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset))
                return new JObject { ["type"] = "string", ["format"] = "date-time" };
            if (type == typeof(bool))
                return new JObject { ["type"] = "boolean" };
            // Enums always become their names as strings here, while Swashbuckle by default
            // describes them as integers unless it is set to describe enums as strings.
            if (type.IsEnum)
                return new JObject { ["type"] = "string", ["enum"] = new JArray(Enum.GetNames(type)) };
            if (type == typeof(long) || type == typeof(ulong))
                return new JObject { ["type"] = "integer", ["format"] = "int64" };
            if (type == typeof(int) || type == typeof(short) || type == typeof(byte) || type == typeof(uint) || type == typeof(ushort) || type == typeof(sbyte))
                return new JObject { ["type"] = "integer", ["format"] = "int32" };
            if (type == typeof(double) || type == typeof(decimal))
                return new JObject { ["type"] = "number", ["format"] = "double" };
            if (type == typeof(float))
                return new JObject { ["type"] = "number", ["format"] = "float" };
            if (type == typeof(object))
                return new JObject { ["type"] = "object" };

            Type element = type.IsArray ? type.GetElementType()
                : type.GetInterfaces().Concat(new[] { type })
                    .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    .Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            if (element != null && !typeof(System.Collections.IDictionary).IsAssignableFrom(type))
                return new JObject { ["type"] = "array", ["items"] = Schema(element, definitions) };
            // A dictionary gets an empty additionalProperties schema in this stub, while
            // Swashbuckle puts the schema of the dictionary's value type there.
            if (typeof(System.Collections.IDictionary).IsAssignableFrom(type))
                return new JObject { ["type"] = "object", ["additionalProperties"] = new JObject() };

            string id = DefinitionId(type);
            if (definitions[id] == null)
            {
                var properties = new JObject();
                var definition = new JObject { ["type"] = "object", ["properties"] = properties };
                definitions[id] = definition;
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Properties keep their CLR names and only JsonIgnore is honoured. Swashbuckle
                    // takes property names and membership from the Json.NET contract, so a
                    // property renamed with JsonProperty is listed differently there.
                    if (property.GetIndexParameters().Length == 0 && property.GetCustomAttribute<JsonIgnoreAttribute>() == null)
                        properties[property.Name] = Schema(property.PropertyType, definitions);
                }
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    properties[field.Name] = Schema(field.FieldType, definitions);
            }
            return new JObject { ["$ref"] = "#/definitions/" + id };
        }

        static string DefinitionId(Type type)
        {
            if (!type.IsGenericType)
                return type.Name;
            return type.Name.Split('`')[0] + "[" + string.Join(",", type.GetGenericArguments().Select(DefinitionId)) + "]";
        }
    }

    /// <summary>The page at /swagger: the document's operations, each with its method, path and parameters.</summary>
    public class SwaggerUiHandler : HttpMessageHandler
    {
        readonly SwaggerDocsHandler _docs;
        readonly SwaggerDocsConfig _docsConfig;

        public SwaggerUiHandler(HttpConfiguration httpConfig, SwaggerDocsConfig docsConfig)
        {
            _docs = new SwaggerDocsHandler(httpConfig, docsConfig);
            _docsConfig = docsConfig;
        }

        /// <summary>
        /// The page here is a table of the document built on the server. Swashbuckle instead serves
        /// the swagger-ui application, which loads the document in the browser.
        /// </summary>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            JObject doc = _docs.BuildDocument(request);
            string root = request.GetRequestContext().VirtualPathRoot ?? "/";
            string docsUrl = root.TrimEnd('/') + "/swagger/docs/" + _docsConfig.Version;

            var html = new StringBuilder();
            html.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>")
                .Append(WebUtility.HtmlEncode(_docsConfig.Title)).Append("</title></head><body><h1>")
                .Append(WebUtility.HtmlEncode(_docsConfig.Title)).Append(" ")
                .Append(WebUtility.HtmlEncode(_docsConfig.Version)).Append("</h1><p><a href=\"")
                .Append(WebUtility.HtmlEncode(docsUrl)).Append("\">").Append(WebUtility.HtmlEncode(docsUrl))
                .Append("</a></p><table border=\"1\"><tr><th>method</th><th>path</th><th>operation</th><th>parameters</th></tr>");
            foreach (JProperty path in ((JObject)doc["paths"]).Properties())
            {
                foreach (JProperty operation in ((JObject)path.Value).Properties())
                {
                    var parameters = ((JArray)operation.Value["parameters"])
                        .Select(p => (string)p["name"] + " (" + (string)p["in"] + ")");
                    html.Append("<tr><td>").Append(operation.Name.ToUpperInvariant())
                        .Append("</td><td>").Append(WebUtility.HtmlEncode(path.Name))
                        .Append("</td><td>").Append(WebUtility.HtmlEncode((string)operation.Value["operationId"]))
                        .Append("</td><td>").Append(WebUtility.HtmlEncode(string.Join(", ", parameters)))
                        .Append("</td></tr>");
                }
            }
            html.Append("</table></body></html>");

            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new StringContent(html.ToString(), Encoding.UTF8, "text/html")
            });
        }
    }
}
