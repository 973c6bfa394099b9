/*
 * Turns on Swagger document generation and its UI for the Web API configuration, run by
 * WebActivatorEx before application start, with one version, v1, titled WebAccessCNC.
 */
using System.Web.Http;
using WebActivatorEx;
using WebAccessCNC;
using Swashbuckle.Application;

[assembly: PreApplicationStartMethod(typeof(SwaggerConfig), "Register")]

namespace WebAccessCNC
{
    public class SwaggerConfig
    {
        public static void Register()
        {
            var thisAssembly = typeof(SwaggerConfig).Assembly;

            GlobalConfiguration.Configuration
                .EnableSwagger(c => c.SingleApiVersion("v1", "WebAccessCNC"))
                .EnableSwaggerUi(c =>
                {
                });
        }
    }
}
