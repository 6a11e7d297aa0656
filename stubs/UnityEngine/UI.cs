// Stand-in for Unity's UI components: Button (with a click the host or a test can make), Image and
// Text. Nothing is drawn; the values stay on the components for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public class ButtonClickedEvent
        {
            private readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call) => this.listeners.Add(call);

            public void RemoveAllListeners() => this.listeners.Clear();

            public void Invoke()
            {
                foreach (Action listener in this.listeners.ToArray())
                {
                    listener();
                }
            }
        }

        public ButtonClickedEvent onClick { get; private set; } = new ButtonClickedEvent();

        /// <summary>A click, as the host or a test makes it; an inactive button takes none.</summary>
        public void Click()
        {
            if (this.gameObject.activeInHierarchy)
            {
                this.onClick.Invoke();
            }
        }

        internal override Component CloneComponent()
        {
            Button copy = (Button)base.CloneComponent();
            copy.onClick = new ButtonClickedEvent();
            return copy;
        }
    }

    public class Image : Component
    {
        public float fillAmount { get; set; }

        public Sprite sprite { get; set; }

        /// <summary>The image takes its sprite's size; the stand-in's sprites have none.</summary>
        public void SetNativeSize()
        {
        }
    }

    public class Text : Component
    {
        public string text { get; set; } = "";
    }
}
