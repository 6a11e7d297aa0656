// Stand-in for Unity's player loop, clock, input and physics. The host (a test or the example
// program) drives the frames: EngineLoop.Tick advances the clock, reads the mouse the host has set,
// raises Lean Touch's finger events and runs the coroutines. Physics knows box colliders only; the
// main camera looks along +z, one screen pixel being one world unit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineLoop
    {
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Runs one frame of deltaTime seconds.</summary>
        public static void Tick(float deltaTime)
        {
            Time.Now += deltaTime;
            Time.deltaTime = deltaTime;
            Input.BeginFrame();
            Lean.Touch.LeanTouch.Poll();
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (Time.Now + 1e-6 >= coroutine.ResumeAt)
                {
                    Step(coroutine);
                }
            }
        }

        /// <summary>Runs the coroutine up to its first yield, then once a frame or after its waits.</summary>
        public static Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        private static void Step(Coroutine coroutine)
        {
            if (!coroutine.Routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.ResumeAt = coroutine.Routine.Current is WaitForSeconds wait ? Time.Now + wait.Seconds : Time.Now;
        }

        /// <summary>Starts the world anew: clock, input, coroutines, objects and prefabs.</summary>
        public static void Reset()
        {
            coroutines.Clear();
            Time.Now = 0;
            Time.deltaTime = 0;
            Input.Clear();
            GameObject.All.Clear();
            Lean.Touch.LeanTouch.Clear();
            EventSystems.EventSystem.current = new EventSystems.EventSystem();
        }
    }

    public sealed class Coroutine
    {
        internal readonly IEnumerator Routine;
        internal double ResumeAt;

        internal Coroutine(IEnumerator routine)
        {
            this.Routine = routine;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            this.Seconds = seconds;
        }
    }

    public static class Time
    {
        internal static double Now;

        public static float time => (float)Now;

        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        private static readonly bool[] held = new bool[3];
        private static bool[] thisFrame = new bool[3];
        private static bool[] lastFrame = new bool[3];

        public static Vector3 mousePosition { get; set; }

        /// <summary>The host presses or releases a mouse button; frames see it from the next Tick on.</summary>
        public static void SetMouseButton(int button, bool down) => held[button] = down;

        public static bool GetMouseButtonDown(int button) => thisFrame[button] && !lastFrame[button];

        public static bool GetMouseButtonUp(int button) => !thisFrame[button] && lastFrame[button];

        internal static void BeginFrame()
        {
            lastFrame = thisFrame;
            thisFrame = (bool[])held.Clone();
        }

        internal static void Clear()
        {
            Array.Clear(held);
            thisFrame = new bool[3];
            lastFrame = new bool[3];
            mousePosition = Vector3.zero;
        }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }

        public Vector3 origin { get; }
        public Vector3 direction { get; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
    }

    public class Camera : Component
    {
        private static Camera main_;

        public static Camera main => main_ ??= new GameObject("Main Camera").AddComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(new Vector3(position.x, position.y, this.transform.position.z - 10), Vector3.forward);
        }
    }

    /// <summary>An axis-aligned box around the object's position.</summary>
    public class BoxCollider : Component
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
    }

    public static class Physics
    {
        /// <summary>The nearest active box collider on a layer of the mask that the ray meets within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            bool found = false;
            foreach (BoxCollider box in GameObject.All.Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
                         .SelectMany(g => g.Components.OfType<BoxCollider>()))
            {
                Vector3 min = box.transform.position + box.center - box.size * 0.5f;
                Vector3 max = min + box.size;
                if (Enter(ray, min, max, out float distance) && distance <= maxDistance && (!found || distance < hitInfo.distance))
                {
                    found = true;
                    hitInfo = new RaycastHit { point = ray.origin + ray.direction * distance, distance = distance };
                }
            }
            return found;
        }

        private static bool Enter(Ray ray, Vector3 min, Vector3 max, out float distance)
        {
            float near = 0, far = float.MaxValue;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i])
                    {
                        distance = 0;
                        return false;
                    }
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }

    public static class LayerMask
    {
        private static readonly List<string> layers = new List<string> { "Default" };

        /// <summary>A layer name not seen before gets the next free layer.</summary>
        public static int NameToLayer(string layerName)
        {
            if (!layers.Contains(layerName))
            {
                layers.Add(layerName);
            }
            return layers.IndexOf(layerName);
        }

        public static int GetMask(params string[] layerNames) => layerNames.Aggregate(0, (mask, n) => mask | (1 << NameToLayer(n)));
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; set; } = new EventSystem();

        /// <summary>Whether the pointer is over a UI object: the host or a test says so.</summary>
        public bool PointerOverUI { get; set; }

        public bool IsPointerOverGameObject() => this.PointerOverUI;
    }
}
