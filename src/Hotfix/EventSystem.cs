/*
 * The hot-fix side of the component model: its own scene entity, and the EventSystem that connects
 * systems to components. Add scans an assembly for [ObjectSystem] classes and indexes them by the
 * component type they serve. Each new component then passes through Awake, which enrols it for
 * updates and runs its Awake systems, and Update runs the Update systems of enrolled components
 * once a frame. ComponentFactory makes components outside any entity and awakens them with
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ETModel;

namespace ETHotfix
{
	public class Component: ETModel.Component
	{
	}

	public class Entity: ETModel.Entity
	{
	}

	public static class Game
	{
		/// <summary>
		/// This scene is separate from ETModel.Game.Scene, so a component added to one is not found
		/// through the other.
		/// </summary>
		private static ETModel.Entity scene;

		public static ETModel.Entity Scene => scene ??= new Entity();

		public static EventSystem EventSystem { get; } = new EventSystem();

		/// <summary>Disposes the scene and all its components; the next use makes a new one.</summary>
		public static void Close()
		{
			scene?.Dispose();
			scene = null;
		}
	}

	public interface IAwakeSystem
	{
		Type Type();

		void Run(object self, object[] args);
	}

	public interface IUpdateSystem
	{
		Type Type();

		void Run(object self);
	}

	public abstract class AwakeSystem<T>: IAwakeSystem
	{
		public Type Type() => typeof (T);

		public void Run(object self, object[] args) => this.Awake((T) self);

		public abstract void Awake(T self);
	}

	public abstract class AwakeSystem<T, A>: IAwakeSystem
	{
		public Type Type() => typeof (T);

		/// <summary>
		/// Reads args[0], which throws on the empty array that AddComponent passes, so components
		/// needing arguments must come from ComponentFactory.
		/// </summary>
		public void Run(object self, object[] args) => this.Awake((T) self, (A) args[0]);

		public abstract void Awake(T self, A a);
	}

	public abstract class AwakeSystem<T, A, B>: IAwakeSystem
	{
		public Type Type() => typeof (T);

		public void Run(object self, object[] args) => this.Awake((T) self, (A) args[0], (B) args[1]);

		public abstract void Awake(T self, A a, B b);
	}

	public abstract class UpdateSystem<T>: IUpdateSystem
	{
		public Type Type() => typeof (T);

		public void Run(object self) => this.Update((T) self);

		public abstract void Update(T self);
	}

	/// <summary>
	/// Finds the [ObjectSystem] classes of an assembly, runs the Awake systems of each component as it
	/// is made and the Update systems of the live components once a frame.
	/// </summary>
	public class EventSystem
	{
		private readonly List<Type> types = new List<Type>();
		private readonly Dictionary<Type, List<IAwakeSystem>> awakeSystems = new Dictionary<Type, List<IAwakeSystem>>();
		private readonly Dictionary<Type, List<IUpdateSystem>> updateSystems = new Dictionary<Type, List<IUpdateSystem>>();
		private readonly List<ETModel.Component> updates = new List<ETModel.Component>();

		public void Add(Assembly assembly)
		{
			// Calling Add again resets all systems and forgets the components already enrolled for
			// updates.
			this.types.Clear();
			this.awakeSystems.Clear();
			this.updateSystems.Clear();
			this.updates.Clear();
			this.types.AddRange(assembly.GetTypes());
			foreach (Type type in this.GetTypes(typeof (ObjectSystemAttribute)))
			{
				object system = Activator.CreateInstance(type);
				if (system is IAwakeSystem awakeSystem)
				{
					Register(this.awakeSystems, awakeSystem.Type(), awakeSystem);
				}
				if (system is IUpdateSystem updateSystem)
				{
					Register(this.updateSystems, updateSystem.Type(), updateSystem);
				}
			}
		}

		private static void Register<S>(Dictionary<Type, List<S>> systems, Type type, S system)
		{
			if (!systems.TryGetValue(type, out List<S> list))
			{
				systems.Add(type, list = new List<S>());
			}
			list.Add(system);
		}

		/// <summary>The classes of the added assembly that carry the attribute.</summary>
		public IEnumerable<Type> GetTypes(Type attribute)
		{
			// Abstract types are skipped, as are types that only inherit the attribute.
			return this.types.Where(t => !t.IsAbstract && t.IsDefined(attribute, false));
		}

		public void Awake(ETModel.Component component, params object[] args)
		{
			// Lookups use the exact runtime type, so a subclass gets none of its base class's
			// systems; the component is enrolled before its Awake systems run.
			if (this.updateSystems.ContainsKey(component.GetType()))
			{
				this.updates.Add(component);
			}
			if (this.awakeSystems.TryGetValue(component.GetType(), out List<IAwakeSystem> systems))
			{
				foreach (IAwakeSystem system in systems)
				{
					system.Run(component, args);
				}
			}
		}

		public void Update()
		{
			// Disposed components drop out here, and iterating a copy lets systems add or dispose
			// components mid-frame; new components are first updated on the next frame.
			this.updates.RemoveAll(c => c.IsDisposed);
			foreach (ETModel.Component component in this.updates.ToArray())
			{
				if (component.IsDisposed)
				{
					continue;
				}
				foreach (IUpdateSystem system in this.updateSystems[component.GetType()])
				{
					try
					{
						system.Run(component);
					}
					catch (Exception e)
					{
						// A failing system is logged, and the rest still run this frame.
						Log.Error(e);
					}
				}
			}
		}
	}

	public static class ComponentFactory
	{
		public static T Create<T, A>(A a, bool fromPool = true) where T : ETModel.Component, new()
		{
			// The new component has no Parent and is not placed under any entity's GameObject.
			T component = new T();
			Game.EventSystem.Awake(component, a);
			return component;
		}

		public static T Create<T, A, B>(A a, B b, bool fromPool = true) where T : ETModel.Component, new()
		{
			T component = new T();
			Game.EventSystem.Awake(component, a, b);
			return component;
		}
	}
}
