using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// Loads assets from the bundles shipped beside the program: an asset is a folder
	/// Bundles/&lt;bundle&gt;/&lt;asset&gt;/, loaded as a GameObject whose ReferenceCollector holds each
	/// file as a TextAsset under its name without extension.
	/// </summary>
	public class ResourcesComponent: Component
	{
		private readonly Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();

		public UnityEngine.Object GetAsset(string bundleName, string prefab)
		{
			string key = $"{bundleName}/{prefab}";
			if (this.assets.TryGetValue(key, out GameObject asset))
			{
				return asset;
			}
			string folder = Path.Combine(AppContext.BaseDirectory, "Bundles", bundleName, prefab);
			if (!Directory.Exists(folder))
			{
				throw new Exception($"not found asset: {key}");
			}
			asset = new GameObject(prefab);
			ReferenceCollector collector = asset.AddComponent<ReferenceCollector>();
			foreach (string file in Directory.GetFiles(folder))
			{
				collector.Add(Path.GetFileNameWithoutExtension(file), new TextAsset(File.ReadAllText(file)) { name = Path.GetFileNameWithoutExtension(file) });
			}
			this.assets.Add(key, asset);
			return asset;
		}
	}

	/// <summary>
	/// The objects a GameObject refers to, by key.
	/// </summary>
	public class ReferenceCollector: UnityEngine.Component
	{
		private readonly Dictionary<string, UnityEngine.Object> references = new Dictionary<string, UnityEngine.Object>();

		public void Add(string key, UnityEngine.Object obj)
		{
			this.references[key] = obj;
		}

		public T Get<T>(string key) where T : UnityEngine.Object
		{
			return this.references.TryGetValue(key, out UnityEngine.Object obj)? obj as T : null;
		}
	}

	public static class GameObjectHelper
	{
		public static T Get<T>(this GameObject gameObject, string key) where T : UnityEngine.Object
		{
			return gameObject.GetComponent<ReferenceCollector>().Get<T>(key);
		}
	}

	public static class JsonHelper
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static T FromJson<T>(string str)
		{
			return JsonSerializer.Deserialize<T>(str, options);
		}
	}
}
