// Stand-in for the Ninject container, which no package registry here serves: only the members that
// Produkty's NinjectFactory calls, building objects through their constructors for real.
namespace Ninject
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    #endregion

    /// <summary>
    /// Container that builds objects from its bindings.
    /// </summary>
    public interface IKernel
    {
        Binding<T> Bind<T>();
        object Get(Type service);
    }

    /// <summary>
    /// Binds a type to the class that serves it and to named constructor arguments.
    /// </summary>
    public class Binding
    {
        internal Type Implementation;
        internal readonly Dictionary<string, object> Arguments = new Dictionary<string, object>();

        public Binding WithConstructorArgument(string name, object value)
        {
            Arguments[name] = value;
            return this;
        }
    }

    public class Binding<T> : Binding
    {
        public Binding To<TImplementation>() where TImplementation : T
        {
            Implementation = typeof(TImplementation);
            return this;
        }
    }

    /// <summary>
    /// Builds a new object at every Get: the bound class, or the type itself when nothing is bound,
    /// through its public constructor, each parameter from the argument of that name or resolved by
    /// its type.
    /// </summary>
    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, Binding> bindings = new Dictionary<Type, Binding>();

        public Binding<T> Bind<T>()
        {
            Binding<T> binding = new Binding<T>();
            bindings[typeof(T)] = binding;
            return binding;
        }

        public object Get(Type service)
        {
            Binding binding;
            if (!bindings.TryGetValue(service, out binding))
            {
                binding = new Binding();
            }

            ConstructorInfo constructor = (binding.Implementation ?? service).GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length).First();

            object[] values = constructor.GetParameters()
                .Select(p => binding.Arguments.ContainsKey(p.Name) ? binding.Arguments[p.Name] : Get(p.ParameterType))
                .ToArray();

            return constructor.Invoke(values);
        }
    }
}
