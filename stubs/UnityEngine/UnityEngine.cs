// Stand-in for the Unity engine, which is not rebuilt here: only the members these scripts call.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        public string name;

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : MonoBehaviour
        {
            T component = Activator.CreateInstance<T>();
            MethodInfo awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            awake?.Invoke(component, null);
            return component;
        }
    }

    public static class Application
    {
        public static string dataPath
        {
            // This stub returns the program's base directory, whereas Unity returns the game's
            // data folder.
            get { return Path.GetDirectoryName(AppContext.BaseDirectory); }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
