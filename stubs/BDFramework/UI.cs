// Stand-ins for BDFramework's managers and UI: ManagerBase (one instance per manager, fed the
// classes that carry its attribute), the window manager and its windows (a window's prefab is
// loaded through BResources and its [TransformPath] fields are bound before Init), the screen-view
// manager that only remembers the current view, and the game config holder that reads the settings
// file shipped beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using BDFramework.Mgr;
using BDFramework.ResourceMgr;
using UnityEngine;

namespace BDFramework.Mgr
{
    public abstract class ManagerBase<T, V> where T : ManagerBase<T, V>, new() where V : Attribute
    {
        private static T inst;

        public static T Inst => inst ??= new T();

        protected readonly Dictionary<Type, V> Types = new Dictionary<Type, V>();

        /// <summary>Forgets what was registered and made, for a new start.</summary>
        public virtual void Init()
        {
            this.Types.Clear();
        }

        /// <summary>Registers the class if it carries the manager's attribute.</summary>
        public void CheckType(Type type)
        {
            V attribute = type.GetCustomAttribute<V>();
            if (attribute != null)
            {
                this.Types[type] = attribute;
            }
        }
    }
}

namespace BDFramework.UFlux
{
    [AttributeUsage(AttributeTargets.Field)]
    public class TransformPathAttribute : Attribute
    {
        public string Path { get; }

        public TransformPathAttribute(string path)
        {
            this.Path = path;
        }
    }

    public abstract class AWindow
    {
        public Transform Transform { get; }

        protected AWindow(string path) : this(UnityEngine.Object.Instantiate(BResources.Load<GameObject>(path)).transform)
        {
        }

        /// <summary>Binds each [TransformPath] field to the child at its path: the Transform or its component of the field's type.</summary>
        protected AWindow(Transform transform)
        {
            this.Transform = transform;
            transform.gameObject.SetActive(false);
            for (Type type = this.GetType(); type != typeof(AWindow); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    TransformPathAttribute attribute = field.GetCustomAttribute<TransformPathAttribute>();
                    Transform child = attribute == null ? null : transform.Find(attribute.Path);
                    if (child != null)
                    {
                        field.SetValue(this, field.FieldType == typeof(Transform) ? child : child.gameObject.GetComponent(field.FieldType));
                    }
                }
            }
        }

        public virtual void Init()
        {
        }

        public virtual void Open()
        {
            this.Transform.gameObject.SetActive(true);
        }

        public virtual void Close()
        {
            this.Transform.gameObject.SetActive(false);
        }

        /// <summary>A message sent to the window through UIManager.SendMessage.</summary>
        public virtual void OnMessage(BDFramework.UI.UIMessageData message)
        {
        }
    }
}

namespace BDFramework.UI
{
    [AttributeUsage(AttributeTargets.Class)]
    public class UIAttribute : Attribute
    {
        public int Index { get; }
        public string Path { get; }

        public UIAttribute(int index, string path)
        {
            this.Index = index;
            this.Path = path;
        }
    }

    public enum UILayer
    {
        Bottom,
        Center,
        Top,
    }

    public class UIMessageData
    {
        public Enum Name { get; }
        public object Data { get; }

        public UIMessageData(Enum name, object data)
        {
            this.Name = name;
            this.Data = data;
        }
    }

    public class UIManager : ManagerBase<UIManager, UIAttribute>
    {
        private readonly Dictionary<int, UFlux.AWindow> windows = new Dictionary<int, UFlux.AWindow>();

        public override void Init()
        {
            base.Init();
            this.windows.Clear();
        }

        /// <summary>Makes the window of that index once (Init runs then) and opens it.</summary>
        public void ShowWindow(Enum uiIndex, bool resetMask = true, UILayer layer = UILayer.Bottom)
        {
            UFlux.AWindow window = this.GetWindow(uiIndex, true);
            window?.Open();
        }

        public void SendMessage(Enum uiIndex, UIMessageData message)
        {
            this.GetWindow(uiIndex, false)?.OnMessage(message);
        }

        private UFlux.AWindow GetWindow(Enum uiIndex, bool make)
        {
            int index = Convert.ToInt32(uiIndex);
            if (this.windows.TryGetValue(index, out UFlux.AWindow window))
            {
                return window;
            }
            foreach (KeyValuePair<Type, UIAttribute> pair in this.Types)
            {
                if (pair.Value.Index == index)
                {
                    if (!make)
                    {
                        return null;
                    }
                    window = (UFlux.AWindow)Activator.CreateInstance(pair.Key, pair.Value.Path);
                    this.windows.Add(index, window);
                    window.Init();
                    return window;
                }
            }
            Debug.LogError($"window {uiIndex} ({index}) is not registered");
            return null;
        }
    }
}

namespace BDFramework.ScreenView
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ScreenViewAttribute : Attribute
    {
    }

    public class ScreenViewLayer
    {
        public Enum CurrentView { get; private set; }

        public void BeginNavTo(Enum view)
        {
            this.CurrentView = view;
            Debug.Log("screen view: " + view);
        }

        public bool CheckCurrentView(Enum view) => Equals(this.CurrentView, view);
    }

    public class ScreenViewManager : ManagerBase<ScreenViewManager, ScreenViewAttribute>
    {
        public ScreenViewLayer MainLayer { get; private set; } = new ScreenViewLayer();

        public override void Init()
        {
            base.Init();
            this.MainLayer = new ScreenViewLayer();
        }
    }
}

namespace BDFramework
{
    /// <summary>The game's settings: where the server is and which game this is.</summary>
    public class GameConfig
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string GameId { get; set; }

        public string ServerAddress() => $"{this.Host}:{this.Port}";
    }

    public class Config
    {
        public static Config Inst { get; } = new Config();

        private GameConfig data;

        /// <summary>Read from GameConfig.json beside the program on first use.</summary>
        public GameConfig Data
        {
            get => this.data ??= JsonSerializer.Deserialize<GameConfig>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GameConfig.json")));
            set => this.data = value;
        }
    }
}
