// Stand-ins for BDFramework's resource loader (BResources over Unity's Resources), its logger
// (BDebug) and its coroutine runner (IEnumeratorTool, on the stand-in's frame loop).
using System;
using System.Collections;
using UnityEngine;

namespace BDFramework.ResourceMgr
{
    public static class BResources
    {
        public static T Load<T>(string path) where T : UnityEngine.Object => Resources.Load<T>(path);

        /// <summary>Loads and hands the asset to the callback; the stand-in has it at once.</summary>
        public static void AsyncLoad<T>(string path, Action<T> callback) where T : UnityEngine.Object => callback(Resources.Load<T>(path));
    }
}

public static class BDebug
{
    public static void LogError(object message) => Debug.LogError(message);
}

public static class IEnumeratorTool
{
    public static Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(routine);
}
