// Stands in for Swashbuckle.Core (not served here): EnableSwagger / EnableSwaggerUi on a Web API configuration.
// GET swagger/docs/{apiVersion} answers a Swagger 2.0 document built from the configuration's ApiExplorer;
// GET swagger answers a page that lists the document's operations.
using System;
using System.Web.Http;

namespace Swashbuckle.Application
{
    public static class HttpConfigurationExtensions
    {
        public const string DocsRouteTemplate = "swagger/docs/{apiVersion}";

        public const string UiRouteTemplate = "swagger";

        public static SwaggerEnabledConfiguration EnableSwagger(this HttpConfiguration httpConfig, Action<SwaggerDocsConfig> configure)
        {
            var config = new SwaggerDocsConfig();
            if (configure != null)
                configure(config);

            httpConfig.Routes.MapHttpRoute(
                "swagger_docs" + DocsRouteTemplate,
                DocsRouteTemplate,
                null,
                null,
                new SwaggerDocsHandler(httpConfig, config));

            return new SwaggerEnabledConfiguration(httpConfig, config);
        }
    }

    public class SwaggerDocsConfig
    {
        public string Version { get; private set; } = "v1";

        public string Title { get; private set; } = "API";

        public void SingleApiVersion(string version, string title)
        {
            Version = version;
            Title = title;
        }
    }

    public class SwaggerEnabledConfiguration
    {
        readonly HttpConfiguration _httpConfig;
        readonly SwaggerDocsConfig _docsConfig;

        internal SwaggerEnabledConfiguration(HttpConfiguration httpConfig, SwaggerDocsConfig docsConfig)
        {
            _httpConfig = httpConfig;
            _docsConfig = docsConfig;
        }

        public void EnableSwaggerUi(Action<SwaggerUiConfig> configure)
        {
            var config = new SwaggerUiConfig();
            if (configure != null)
                configure(config);

            // Only the single route swagger is mapped here, to a page that lists the document's
            // operations. Swashbuckle serves the swagger-ui assets under swagger/ui and redirects
            // swagger there, and its SwaggerUiConfig options have no counterpart in the empty
            // class below.
            _httpConfig.Routes.MapHttpRoute(
                "swagger_ui",
                HttpConfigurationExtensions.UiRouteTemplate,
                null,
                null,
                new SwaggerUiHandler(_httpConfig, _docsConfig));
        }
    }

    public class SwaggerUiConfig
    {
    }
}
