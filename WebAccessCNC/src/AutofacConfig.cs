/*
 * Builds the Autofac container at startup and installs it as the dependency resolver for both MVC
 * and Web API. Every type in the assemblies of BaseController and BaseApiController is registered.
 * The "Autofac" app setting then picks which IServices and IViewProvider implementations are
 * bound.
 */
using System.Reflection;
using System.Web.Mvc;
using Autofac;
using Autofac.Integration.Mvc;
using Autofac.Integration.WebApi;
using WebAccessCNC.Controllers;
using System.Web.Http;
using System.Web.Configuration;
using WebAccessCNC.Services;

namespace WebAccessCNC
{
    public class AutofacConfig
    {
        #region Public Methods and Operators

        public static void Bootstrapper()
        {
            var builder = new ContainerBuilder();

            builder.RegisterAssemblyTypes(typeof(BaseController).Assembly);

            builder.RegisterAssemblyTypes(typeof(Controllers.WebAPI.BaseApiController).Assembly);

            #region .. customize services and view provider ..

            var serverName = WebConfigurationManager.AppSettings["Autofac"];

            // Only "melratix" and "lnc" bind the two interfaces. Any other value, or a missing
            // setting, leaves them unregistered, so resolving anything that depends on them finds
            // no registration.
            switch (serverName)
            {
                case "melratix":
                    builder.RegisterType<MelraTixServices>().As<Services.Interface.IServices>();
                    builder.RegisterType<MelraTixViewProvider>().As<Interface.IViewProvider>();
                    break;
                case "lnc":
                    builder.RegisterType<LNCServices>().As<Services.Interface.IServices>();
                    builder.RegisterType<LNCViewProvider>().As<Interface.IViewProvider>();
                    break;
            }

            // Build comes after every registration. The one container then backs both resolvers,
            // so MVC and Web API controllers get identical bindings.
            var container = builder.Build();
            DependencyResolver.SetResolver(new AutofacDependencyResolver(container));
            GlobalConfiguration.Configuration.DependencyResolver = new AutofacWebApiDependencyResolver(container);
            #endregion
        }
        #endregion
    }
}
