// Stand-in for the Unity engine: only the members called here.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// Calls only this object's method and throws if it is missing, unlike Unity, which
        /// messages every script on the GameObject and logs an error instead.
        /// </summary>
        public void SendMessage(string methodName, params object[] args) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, args);
    }

    public class SerializeField : Attribute { }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // Stands in for JNI, by reflection.
    public class AndroidJavaClass(string className)
    {
        private readonly Type type = Type.GetType(className, true);
        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(type.GetField(fieldName).GetValue(null));
    }

    public class AndroidJavaObject(object target)
    {
        public void Call(string methodName, params object[] args) => target.GetType().GetMethod(methodName).Invoke(target, args);
    }
}

namespace UnityEngine.UI
{
    public class Text { public string text; }
    public class InputField { public string text = ""; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static void LoadScene(string sceneName) => sceneLoaded?.Invoke(new Scene { name = sceneName }, LoadSceneMode.Single);
    }
}
