/*
 * A static map from a service type to a single instance. Register replaces any earlier instance
 * for that type, and Resolve casts the stored object back, throwing KeyNotFoundException when
 * nothing was registered.
 */
using System;
using System.Collections.Generic;

namespace LanleVel.MVVM.Framework
{
    /// <summary>
    /// Holds one registered instance a service type.
    /// </summary>
    public static class IocContainer
    {
        private static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        public static void Register<T>(T instance)
        {
            // The key is the type argument, not the runtime type, so Resolve must use the same T
            // that Register used.
            instances[typeof(T)] = instance;
        }

        public static T Resolve<T>()
        {
            return (T)instances[typeof(T)];
        }
    }
}
