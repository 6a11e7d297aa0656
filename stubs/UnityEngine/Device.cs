// Stand-ins for the device side of Unity: the platform, PlayerPrefs (kept in memory) and the
// Android Java bridge standing for the game's Android activity. The bridge logs each call with its
// arguments and answers a Call<T> only with what a test or the host has set for that method name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsEditor,
        Android,
        IPhonePlayer,
    }

    public static partial class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsEditor;
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static void SetString(string key, string value) => strings[key] = value;

        public static string GetString(string key, string defaultValue = "") => strings.TryGetValue(key, out string value) ? value : defaultValue;

        public static void DeleteAll() => strings.Clear();
    }

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every call made on the Java side, as "method(arg, ...)".</summary>
        public static readonly List<string> CallLog = new List<string>();

        /// <summary>What Call&lt;T&gt; answers, by method name.</summary>
        public static readonly Dictionary<string, object> Answers = new Dictionary<string, object>();

        public void Call(string methodName, params object[] args) => Record(methodName, args);

        public T Call<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            return Answers.TryGetValue(methodName, out object answer) ? (T)answer : default;
        }

        private static void Record(string methodName, object[] args)
        {
            string call = $"{methodName}({string.Join(", ", args)})";
            CallLog.Add(call);
            Debug.Log("java: " + call);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }

        /// <summary>The class's static field; the only object here is the activity.</summary>
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() => new T();
    }
}
