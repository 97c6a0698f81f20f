/*
 * Keeps one service object per type in a static dictionary.
 */
using System.Collections.Generic;
using System;

namespace Garnero.Services
{
    public static class ServiceLocator
    {
        private static Dictionary<Type, object> services = new Dictionary<Type, object>();

        public static T GetService<T>()
        {
            // The key is the type argument, not the object's runtime type; an unregistered type
            // throws KeyNotFoundException.
            return (T)services[typeof(T)];
        }

        public static void RegisterService<T>(T service)
        {
            // Registering the same type twice throws ArgumentException.
            services.Add(typeof(T), service);
        }
    }
}
