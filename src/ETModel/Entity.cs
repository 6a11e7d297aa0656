using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// Marks a system class (AwakeSystem, UpdateSystem) for the event system's scan.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ObjectSystemAttribute: Attribute
	{
	}

	/// <summary>
	/// A part of an entity. Each component has its own GameObject, put under its entity's.
	/// </summary>
	public class Component: IDisposable
	{
		public Component()
		{
			this.GameObject = new GameObject(this.GetType().Name);
		}

		public GameObject GameObject { get; }

		/// <summary>The entity that holds this component.</summary>
		public Entity Parent { get; internal set; }

		public bool IsDisposed { get; private set; }

		public virtual void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			this.IsDisposed = true;
			this.Parent?.RemoveComponent(this);
			UnityEngine.Object.Destroy(this.GameObject);
		}
	}

	/// <summary>
	/// A component that holds other components, one of each type.
	/// </summary>
	public class Entity: Component
	{
		private readonly Dictionary<Type, Component> components = new Dictionary<Type, Component>();

		public K AddComponent<K>() where K : Component, new()
		{
			if (this.components.ContainsKey(typeof (K)))
			{
				throw new Exception($"AddComponent, component already exist, component: {typeof (K).Name}");
			}
			K component = new K { Parent = this };
			component.GameObject.transform.SetParent(this.GameObject.transform, false);
			this.components.Add(typeof (K), component);
			ETHotfix.Game.EventSystem.Awake(component);
			return component;
		}

		public K GetComponent<K>() where K : Component
		{
			return this.components.TryGetValue(typeof (K), out Component component)? (K) component : null;
		}

		internal void RemoveComponent(Component component)
		{
			if (this.components.TryGetValue(component.GetType(), out Component held) && held == component)
			{
				this.components.Remove(component.GetType());
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			foreach (Component component in this.components.Values.ToArray())
			{
				component.Dispose();
			}
			base.Dispose();
		}
	}

	public static class Game
	{
		private static Entity scene;

		public static Entity Scene => scene ??= new Entity();

		/// <summary>Disposes the scene and all its components; the next use makes a new one.</summary>
		public static void Close()
		{
			scene?.Dispose();
			scene = null;
		}
	}

	public static class Log
	{
		public static void Info(string message)
		{
			Debug.Log(message);
		}

		public static void Error(string message)
		{
			Debug.LogError(message);
		}

		public static void Error(Exception e)
		{
			Debug.LogError(e.ToString());
		}
	}
}
