// Stands in for Autofac.Integration.Mvc's AutofacDependencyResolver (package Autofac.Mvc5, not served here):
// MVC's IDependencyResolver over an Autofac container.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace Autofac.Integration.Mvc
{
    public class AutofacDependencyResolver : IDependencyResolver
    {
        readonly ILifetimeScope _container;

        public AutofacDependencyResolver(ILifetimeScope container)
        {
            if (container == null)
                throw new ArgumentNullException("container");
            _container = container;
        }

        /// <summary>A registered service, or null so that MVC falls back to its own default.</summary>
        public object GetService(Type serviceType)
        {
            return _container.ResolveOptional(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            var all = typeof(IEnumerable<>).MakeGenericType(serviceType);
            return ((IEnumerable<object>)_container.Resolve(all)).ToArray();
        }
    }
}
