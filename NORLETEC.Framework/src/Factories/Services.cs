using Ninject;
namespace NORLETEC.Framework.Factories {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Static service locator over one Ninject kernel, shared by every caller in the AppDomain.
    /// </summary>
    public static class Services {

        private static object _mutex = new object();
        /// <summary>
        /// Set only through Initialize. A second call replaces it, and passing null returns to the
        /// uninitialized state where Get and GetAll throw.
        /// </summary>
        private static IKernel _kernel;

        /// <summary>
        /// Ensures that Services.Initialize has been invoked.
        /// </summary>
        public static bool IsInitialized { get { lock (_mutex) { return null != _kernel; } } }

        /// <summary>
        /// Takes the existing ninject kernel "container" and allows the services lacator to pull
        /// any of the configured services when needed.
        /// 
        /// this method should be invoked during application startup, or right before the installation
        /// registry is loaded.
        /// </summary>
        /// <remarks>
        /// Assumes that you are using a kernel that has "configuration" performed prior.  This method does not "configure"
        /// it's there to act on an existing cached kernel of Ninject.
        /// </remarks>
        public static void Initialize(IKernel kernel) { lock (_mutex) { _kernel = kernel; } }

        /// <summary>
        /// Grabs an existing registered service.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        public static T Get<T>() {
            // Checked on every call, so any use before Initialize fails with
            // InvalidOperationException.
            if (null == _kernel)
                throw new InvalidOperationException("Ninject Service Locator has not been configured. Invoke Services.Initialize(kernel) during app startup");
            // Ninject throws ActivationException when it cannot resolve T.
            return _kernel.Get<T>();
        }

        /// <summary>
        /// Grabs all services that are an enumerable for a particular service type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        public static IEnumerable<T> GetAll<T>() {
            if (null == _kernel)
                throw new InvalidOperationException("Ninject Service Locator has not been configured. Invoke Services.Initialize(kernel) during app startup");
            return _kernel.GetAll<T>();
        }

    }

}
