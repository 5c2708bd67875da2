// Stand-in for the Ninject dependency-injection container, which the package registry does not
// serve. It holds only the members this code base calls: IKernel.Get/GetAll, StandardKernel,
// NinjectModule, Bind<>().To<>(), InSingletonScope and WithConstructorArgument.
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject.Modules;
using Ninject.Syntax;

namespace Ninject {

    /// <summary>Resolves the services that the loaded modules bound.</summary>
    public interface IKernel {
        T Get<T>();
        IEnumerable<T> GetAll<T>();
    }

    /// <summary>Thrown when a service cannot be resolved.</summary>
    public class ActivationException : Exception {
        public ActivationException(string message) : base(message) { }
    }

    /// <summary>A kernel that loads the modules it is given and activates their bindings.</summary>
    public class StandardKernel : IKernel {
        private readonly List<Binding> _bindings = new List<Binding>();

        public StandardKernel(params NinjectModule[] modules) {
            foreach (var module in modules) {
                module.Load();
                _bindings.AddRange(module.Bindings);
            }
        }

        public T Get<T>() { return (T)Resolve(typeof(T)); }

        public IEnumerable<T> GetAll<T>() {
            return _bindings.Where(b => b.Service == typeof(T)).Select(b => (T)Activate(b)).ToList();
        }

        private object Resolve(Type service) {
            var binding = _bindings.LastOrDefault(b => b.Service == service);
            if (binding != null)
                return Activate(binding);
            throw new ActivationException("No binding is available for " + service.FullName + ".");
        }

        private object Activate(Binding binding) {
            lock (binding) {
                if (binding.Instance != null)
                    return binding.Instance;
                var ctor = binding.Implementation.GetConstructors()
                    .OrderByDescending(c => c.GetParameters().Length)
                    .FirstOrDefault(c => c.GetParameters().All(p => binding.Arguments.ContainsKey(p.Name) || _bindings.Any(b => b.Service == p.ParameterType)));
                if (ctor == null)
                    throw new ActivationException("No usable constructor of " + binding.Implementation.FullName + ".");
                var args = ctor.GetParameters().Select(p => binding.Arguments.ContainsKey(p.Name) ? binding.Arguments[p.Name] : Resolve(p.ParameterType)).ToArray();
                var instance = ctor.Invoke(args);
                if (binding.Singleton)
                    binding.Instance = instance;
                return instance;
            }
        }
    }

    /// <summary>One service bound to the type that implements it.</summary>
    internal class Binding {
        public Binding(Type service) { Service = service; }
        public Type Service { get; }
        public Type Implementation { get; set; }
        public bool Singleton { get; set; }
        public object Instance { get; set; }
        public Dictionary<string, object> Arguments { get; } = new Dictionary<string, object>();
    }
}

namespace Ninject.Syntax {

    /// <summary>The first step of a binding: the type that implements the service.</summary>
    public class BindingToSyntax<T> {
        internal BindingToSyntax(Binding binding) { Binding = binding; }
        internal Binding Binding { get; }

        public BindingOptionsSyntax<T> To<TImplementation>() where TImplementation : T {
            Binding.Implementation = typeof(TImplementation);
            return new BindingOptionsSyntax<T>(Binding);
        }
    }

    /// <summary>The options of a binding: its scope and constructor arguments.</summary>
    public class BindingOptionsSyntax<T> {
        internal BindingOptionsSyntax(Binding binding) { Binding = binding; }
        internal Binding Binding { get; }

        public BindingOptionsSyntax<T> InSingletonScope() {
            Binding.Singleton = true;
            return this;
        }

        public BindingOptionsSyntax<T> WithConstructorArgument(string name, object value) {
            Binding.Arguments[name] = value;
            return this;
        }
    }
}

namespace Ninject.Modules {

    /// <summary>A set of bindings, made when the kernel loads the module.</summary>
    public abstract class NinjectModule {
        internal List<Binding> Bindings { get; } = new List<Binding>();

        public abstract void Load();

        protected BindingToSyntax<T> Bind<T>() {
            var binding = new Binding(typeof(T));
            Bindings.Add(binding);
            return new BindingToSyntax<T>(binding);
        }
    }
}
