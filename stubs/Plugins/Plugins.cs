// Stand-ins for the Unity plug-ins the game uses: Lean Touch (finger events from the stand-in
// mouse's button 0), Lean Pool, Spine's SkeletonAnimation (remembers the animation each track
// plays), the GUI progress bar and TextMeshPro's text. None of them draws anything.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Lean.Touch
{
    public class LeanFinger
    {
    }

    public static class LeanTouch
    {
        public static event Action<LeanFinger> OnFingerDown;
        public static event Action<LeanFinger> OnFingerUp;

        /// <summary>Called by the stand-in's frame loop: mouse button 0 is the finger.</summary>
        internal static void Poll()
        {
            LeanFinger finger = new LeanFinger();
            if (Input.GetMouseButtonDown(0))
            {
                OnFingerDown?.Invoke(finger);
            }
            if (Input.GetMouseButtonUp(0))
            {
                OnFingerUp?.Invoke(finger);
            }
        }

        internal static void Clear()
        {
            OnFingerDown = null;
            OnFingerUp = null;
        }
    }
}

namespace Lean.Pool
{
    public class LeanGameObjectPool : Component
    {
    }
}

namespace Spine
{
    public class TrackEntry
    {
        public string Animation;
        public bool Loop;
    }

    public class AnimationState
    {
        private readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            return this.tracks[trackIndex] = new TrackEntry { Animation = animationName, Loop = loop };
        }

        public TrackEntry GetCurrent(int trackIndex) => this.tracks.TryGetValue(trackIndex, out TrackEntry entry) ? entry : null;
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : Component
    {
        public Spine.AnimationState state { get; private set; } = new Spine.AnimationState();

        internal override Component CloneComponent()
        {
            SkeletonAnimation copy = (SkeletonAnimation)base.CloneComponent();
            copy.state = new Spine.AnimationState();
            return copy;
        }
    }
}

namespace Assets.ProgressBars.Scripts
{
    public class GuiProgressBar : Component
    {
        public float Value { get; set; }
    }
}

namespace TMPro
{
    public class TMP_Text : Component
    {
        public string text { get; set; } = "";
    }
}
