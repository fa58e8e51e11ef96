// Stand-in for the TinyIoC container, which no registry here serves: only the members the app
// calls. Each registration gives one instance, built on first Resolve through the constructor
// with the most parameters, each parameter resolved from what is registered.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TinyIoC
{
    public sealed class TinyIoCContainer
    {
        private readonly Dictionary<Type, Lazy<object>> _registrations = new Dictionary<Type, Lazy<object>>();

        public static TinyIoCContainer Current { get; } = new TinyIoCContainer();

        public void Register<TRegister>(TRegister instance) where TRegister : class
        {
            _registrations[typeof(TRegister)] = new Lazy<object>(() => instance);
        }

        public void Register<TRegister>() where TRegister : class
        {
            Register<TRegister, TRegister>();
        }

        public void Register<TRegister, TImplementation>() where TRegister : class where TImplementation : class, TRegister
        {
            _registrations[typeof(TRegister)] = new Lazy<object>(() => Construct(typeof(TImplementation)));
        }

        public TResolve Resolve<TResolve>() where TResolve : class
        {
            return (TResolve)Resolve(typeof(TResolve));
        }

        private object Resolve(Type type)
        {
            if (_registrations.TryGetValue(type, out var registration))
                return registration.Value;
            throw new InvalidOperationException("Unable to resolve type: " + type.FullName);
        }

        private object Construct(Type type)
        {
            var constructor = type.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => _registrations.ContainsKey(p.ParameterType)))
                ?? throw new InvalidOperationException("No constructor of " + type.FullName + " can be satisfied");
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }
}
