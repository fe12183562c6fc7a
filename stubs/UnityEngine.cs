// Stand-in for Unity, the engine: only the members that GameUI and the example call. It runs
// the project's code; it draws, plays and stores nothing. Where the engine would do something a
// person notices (a level loaded, a sound played, a value saved), it prints one line saying what
// was asked.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null);
        }

        /// <summary>
        /// The first component of that type on an active object of the loaded scene, or null.
        /// </summary>
        public static Object FindObjectOfType(Type type)
        {
            return GameObject.sceneObjects.Where(go => go.activeSelf)
                .SelectMany(go => go.components).FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// The objects of the loaded scene, in the order they were made. The host clears it to
        /// load a scene afresh.
        /// </summary>
        public static readonly List<GameObject> sceneObjects = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform = new Transform();
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            sceneObjects.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public Camera camera
        {
            get { return GetComponent<Camera>(); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public static GameObject Find(string name)
        {
            return sceneObjects.FirstOrDefault(go => go.activeSelf && go.name == name);
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the method of that name, public or not, on each component that has one.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                component.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance
                    | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                    Type.EmptyTypes)?.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Camera camera
        {
            get { return gameObject.camera; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Camera : Component
    {
        public float fieldOfView = 60;
    }

    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Mathf
    {
        public static float Floor(float f)
        {
            return (float)Math.Floor(f);
        }

        /// <summary>
        /// t is clamped to 0..1, so the result never passes b.
        /// </summary>
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// The host runs frames of 1/60 second; game time stands still while timeScale is 0.
        /// </summary>
        public static float deltaTime
        {
            get { return timeScale / 60; }
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        /// <summary>
        /// The key that went down this frame, set by the host.
        /// </summary>
        public static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }
    }

    public static class Screen
    {
        public static bool lockCursor;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound: " + clip.name);
        }
    }

    public static class Application
    {
        public static string loadedLevelName = "";
        /// <summary>
        /// Set by LoadLevel; the host clears it once it has loaded the level.
        /// </summary>
        public static bool isLoadingLevel;

        public static void LoadLevel(string name)
        {
            Console.WriteLine("load level: " + name);
            loadedLevelName = name;
            isLoadingLevel = true;
        }
    }

    public static class PlayerPrefs
    {
        public static void SetInt(string key, int value)
        {
            Console.WriteLine("saved: " + key + " = " + value);
        }
    }

    public class GUISkin : Object
    {
    }

    public class Texture2D : Object
    {
    }
}
