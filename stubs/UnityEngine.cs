// Stand-in for the Unity engine: just what the scripts and the start call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine;

public class Object {
    protected static readonly List<Object> _objects = new();
    public Object() => _objects.Add(this);
    // The newest, so that each scene built in one process finds its own.
    public static T FindObjectOfType<T>() where T : Object => _objects.OfType<T>().LastOrDefault();
}
public class GameObject : Object {
    private readonly List<Component> _components = new();
    public string name;
    public bool activeSelf = true;
    public GameObject(string name) => this.name = name;
    public static GameObject Find(string name) => _objects.OfType<GameObject>().LastOrDefault(o => o.name == name);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() {
        T component = new T { gameObject = this };
        _components.Add(component);
        component.SendMessage("Awake");
        component.SendMessage("OnEnable");
        return component;
    }
}
public class Component : Object {
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Calls only this component's method and does nothing if it is missing; Unity tries every
    /// script on the GameObject and, by default, logs an error when there is no receiver.
    /// </summary>
    public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}
public class MonoBehaviour : Component {
    /// <summary>
    /// Runs the routine to its end at once, ignoring what it yields; Unity resumes it across
    /// frames.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } }
}
public class CanvasGroup : Component {
    public float alpha;
    public bool interactable, blocksRaycasts;
}
public class WWW {
    public string text, error;
    public WWW(string url) {
        try { text = new System.Net.Http.HttpClient().GetStringAsync(url).Result; }
        catch (System.Exception e) { error = e.Message; }
    }
}
public static class Debug {
    public static void LogFormat(string format, params object[] args) => System.Console.WriteLine(format, args);
}
public static class PlayerPrefs {
    private static readonly Dictionary<string, string> _values = new();
    public static void SetString(string key, string value) => _values[key] = value;
    public static void Save() { }
}
public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }
public static class Application {
    public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
}
public static class Handheld {
    public static void PlayFullScreenMovie(string path, Color color, FullScreenMovieControlMode mode) => System.Console.WriteLine("Playing " + path);
}
public struct Color { public static Color black; }
public enum FullScreenMovieControlMode { Full }
