// Stand-in for the Ninject package, which is not served here: a small kernel with constructor
// injection, written from the program's callers (Bootstrapper, GuiCreator, PresentersCreator,
// TasksCreator, CommandPool). Only the members they call exist.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        IBindingToSyntax<T> Bind<T>();
        T Get<T>();
    }

    public interface IBindingToSyntax<T>
    {
        IBindingInSyntax To<TImplementation>() where TImplementation : T;
        IBindingInSyntax ToSelf();
        IBindingInSyntax ToConstant(T value);
    }

    public interface IBindingInSyntax
    {
        void InSingletonScope();
    }

    /// <summary>
    /// Resolves bound services and unbound concrete classes (transient) through the public
    /// constructor with the most parameters; IKernel resolves to the kernel itself.
    /// </summary>
    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, Binding> bindings = new Dictionary<Type, Binding>();
        private readonly object syncRoot = new object();

        public IBindingToSyntax<T> Bind<T>()
        {
            return new BindingSyntax<T>(this);
        }

        public T Get<T>()
        {
            return (T)Resolve(typeof(T), new Stack<Type>());
        }

        private object Resolve(Type service, Stack<Type> chain)
        {
            if (service == typeof(IKernel))
                return this;

            Binding binding;
            lock (syncRoot)
                bindings.TryGetValue(service, out binding);

            if (binding == null)
                return Create(service, chain);

            if (!binding.IsSingleton)
                return Create(binding.Implementation, chain);

            lock (binding)
            {
                if (binding.Instance == null)
                    binding.Instance = Create(binding.Implementation, chain);
                return binding.Instance;
            }
        }

        private object Create(Type type, Stack<Type> chain)
        {
            // An unbound interface or abstract type, a dependency cycle or a missing public
            // constructor throws InvalidOperationException in this stub, where Ninject throws its
            // ActivationException.
            if (type.IsAbstract || type.IsInterface)
                throw new InvalidOperationException("No binding for " + type.FullName + Describe(chain));
            if (chain.Contains(type))
                throw new InvalidOperationException("Cyclic dependency on " + type.FullName + Describe(chain));

            ConstructorInfo constructor = type.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault();
            if (constructor == null)
                throw new InvalidOperationException("No public constructor on " + type.FullName + Describe(chain));

            chain.Push(type);
            try
            {
                object[] arguments = constructor.GetParameters()
                    .Select(parameter => Resolve(parameter.ParameterType, chain))
                    .ToArray();
                return constructor.Invoke(arguments);
            }
            finally
            {
                chain.Pop();
            }
        }

        private static string Describe(Stack<Type> chain)
        {
            return chain.Count == 0 ? "." : ", needed by " + string.Join(" <- ", chain.Select(t => t.Name)) + ".";
        }

        private void Add(Type service, Binding binding)
        {
            // Binding a service a second time replaces its earlier binding here; Ninject keeps
            // both bindings, and Get then throws because more than one matches.
            lock (syncRoot)
                bindings[service] = binding;
        }

        /// <summary>
        /// Disposes the singleton instances that were created or given as constants.
        /// </summary>
        public void Dispose()
        {
            List<Binding> all;
            lock (syncRoot)
            {
                all = bindings.Values.ToList();
                bindings.Clear();
            }

            foreach (Binding binding in all)
            {
                var disposable = binding.IsSingleton ? binding.Instance as IDisposable : null;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

        private class Binding
        {
            public Type Implementation;
            public bool IsSingleton;
            public object Instance;
        }

        private class BindingSyntax<T> : IBindingToSyntax<T>, IBindingInSyntax
        {
            private readonly StandardKernel kernel;
            private readonly Binding binding = new Binding();

            public BindingSyntax(StandardKernel kernel)
            {
                this.kernel = kernel;
            }

            public IBindingInSyntax To<TImplementation>() where TImplementation : T
            {
                binding.Implementation = typeof(TImplementation);
                kernel.Add(typeof(T), binding);
                return this;
            }

            public IBindingInSyntax ToSelf()
            {
                return To<T>();
            }

            public IBindingInSyntax ToConstant(T value)
            {
                binding.Instance = value;
                binding.IsSingleton = true;
                kernel.Add(typeof(T), binding);
                return this;
            }

            public void InSingletonScope()
            {
                binding.IsSingleton = true;
            }
        }
    }
}
