// Stand-in for the Unity engine, which is not served here: only what the scripts, the example and the
// tests call. There is no scene, sound device or browser: a GameObject is a plain object holding its
// components, and a sound played or stopped and a URL opened are lines written out.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /**
         * calls the method of that name, public or private, on each component that has one
         */
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                component.Call(methodName);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal void Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(this, null);
        }
    }

    public class MonoBehaviour : Component
    {
        /**
         * calls the method after that many seconds, unless a level was loaded in between: that ends
         * the scene of this object
         */
        public void Invoke(string methodName, float time)
        {
            int level = Application.levelsLoaded;
            Task.Delay(TimeSpan.FromSeconds(time)).ContinueWith(delay =>
            {
                if (level == Application.levelsLoaded)
                {
                    Call(methodName);
                }
            });
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("Play " + gameObject.name);
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine("Stop " + gameObject.name);
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }
        /**
         * the host builds the level's objects anew whenever this grows, as a level loaded again starts afresh
         */
        public static int levelsLoaded { get; private set; }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            levelsLoaded++;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }
}
