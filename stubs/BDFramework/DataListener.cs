// Stand-in for BDFramework's data listeners: named services, each a table of named values whose
// listeners are called when a value is set with trigger.
using System;
using System.Collections.Generic;

namespace BDFramework.DataListener
{
    public class DataListenerServer
    {
        private static readonly Dictionary<string, DataListenerServer> services = new Dictionary<string, DataListenerServer>();

        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        internal readonly Dictionary<string, List<Action<object>>> Listeners = new Dictionary<string, List<Action<object>>>();

        /// <summary>The service of that name, made on first use.</summary>
        public static DataListenerServer Create(string name)
        {
            if (!services.TryGetValue(name, out DataListenerServer service))
            {
                service = new DataListenerServer();
                services.Add(name, service);
            }
            return service;
        }

        public static DataListenerServer GetService(string name) => Create(name);

        /// <summary>Forgets every service, for a new start.</summary>
        public static void Clear() => services.Clear();
    }

    public static class DataListenerTools
    {
        public static void AddData(DataListenerServer service, string name)
        {
            service.Values.TryAdd(name, null);
        }

        public static void SetData(DataListenerServer service, string name, object value, bool isTrigger = true)
        {
            service.Values[name] = value;
            if (isTrigger && service.Listeners.TryGetValue(name, out List<Action<object>> listeners))
            {
                foreach (Action<object> listener in listeners.ToArray())
                {
                    listener(value);
                }
            }
        }

        public static void AddListener(DataListenerServer service, string name, Action<object> callback)
        {
            if (!service.Listeners.TryGetValue(name, out List<Action<object>> listeners))
            {
                listeners = new List<Action<object>>();
                service.Listeners.Add(name, listeners);
            }
            listeners.Add(callback);
        }

        public static void AddListener<T>(DataListenerServer service, string name, Action<T> callback)
        {
            AddListener(service, name, o => callback((T)o));
        }
    }
}
