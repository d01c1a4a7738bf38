/*
 * Holds the type-to-factory table behind the app's container. It builds objects by reflection from
 * the constructor with the most parameters. `Resolve` tries a registered factory first, then the
 * provider itself, and otherwise builds a concrete type anew. `Create` fills each constructor
 * parameter from a caller argument, a default, or `Resolve`, which can recurse into further
 * constructors. The table is locked only while it is read or written.
 */
namespace CYLATRO.MobileApp.Shared.Xamarin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// The app's container: Register&lt;TInterface, TImplementation&gt; gives one shared instance,
    /// Register&lt;T&gt;(factory) asks the factory on every request, and any other class is built
    /// through its constructor, whose parameters come from the given arguments (by type) or from
    /// the container.
    /// </summary>
    public class ServiceProvider : CYLATRO.WMS.MobileApp.Service.IServiceProvider
    {
        /// <summary>
        /// Keyed by the requested type; registering the same type again replaces the earlier
        /// factory.
        /// </summary>
        private readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();

        public static ServiceProvider Instance { get; } = new ServiceProvider();

        public void Register<TInterface, TImplementation>()
            where TImplementation : TInterface
        {
            // Lazy defers construction until the first request and then hands out that one
            // instance on every later request.
            var instance = new Lazy<object>(() => Create(typeof(TImplementation), new object[0]));
            lock (_factories)
            {
                _factories[typeof(TInterface)] = () => instance.Value;
            }
        }

        public void Register<T>(Func<T> factory)
        {
            lock (_factories)
            {
                // The factory is called again on every resolve, so it decides whether instances
                // are shared.
                _factories[typeof(T)] = () => factory();
            }
        }

        public bool IsRegistered(Type type)
        {
            lock (_factories)
            {
                // Also true for any type the provider itself is, such as its own interface,
                // without a registration.
                return _factories.ContainsKey(type) || type.IsInstanceOfType(this);
            }
        }

        public T GetInstance<T>()
        {
            return (T)Resolve(typeof(T));
        }

        public T GetInstanceOrNull<T>() where T : class
        {
            return IsRegistered(typeof(T)) ? (T)Resolve(typeof(T)) : null;
        }

        public T Create<T>(params object[] args)
        {
            return (T)Create(typeof(T), args ?? new object[0]);
        }

        private object Resolve(Type type)
        {
            Func<object> factory;
            lock (_factories)
            {
                _factories.TryGetValue(type, out factory);
            }
            if (factory != null)
            {
                // The factory runs outside the lock, so other threads' lookups are not blocked
                // while it builds an object.
                return factory();
            }
            if (type.IsInstanceOfType(this))
            {
                return this;
            }
            if (type.IsInterface || type.IsAbstract)
            {
                throw new InvalidOperationException($"ServiceProvider: nothing is registered for {type.FullName}");
            }
            // An unregistered concrete type is built new on every request and is not cached.
            return Create(type, new object[0]);
        }

        private object Create(Type type, object[] args)
        {
            // Takes the public instance constructor with the most parameters, and `First` throws
            // when the type has none.
            var constructor = type.GetTypeInfo().DeclaredConstructors
                .Where(c => c.IsPublic && !c.IsStatic)
                .OrderByDescending(c => c.GetParameters().Length)
                .First();
            // Each caller argument fills at most one parameter, so two arguments of the same type
            // fill two parameters in order.
            var unused = args.ToList();
            var values = constructor.GetParameters().Select(parameter =>
            {
                // Null arguments never match. With args {p}, where p is a `WarenLagerPlatz`, a
                // constructor (IFoo a, WarenLagerPlatz w, int n = 5) gets w = p and n = 5.
                var arg = unused.FirstOrDefault(a => a != null && parameter.ParameterType.IsInstanceOfType(a));
                if (arg != null)
                {
                    unused.Remove(arg);
                    return arg;
                }
                if (parameter.ParameterType.IsValueType || parameter.ParameterType == typeof(string)
                    || (!IsRegistered(parameter.ParameterType) && (parameter.ParameterType.IsInterface || parameter.ParameterType.IsAbstract)))
                {
                    // Value types, strings and unregistered interfaces or abstract types are never
                    // resolved; they get their default value or null.
                    return parameter.HasDefaultValue ? parameter.DefaultValue : null;
                }
                // For the example's IFoo this resolves the registration, so an unregistered
                // concrete parameter type is built recursively.
                return Resolve(parameter.ParameterType);
            }).ToArray();
            return constructor.Invoke(values);
        }
    }
}
