using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is one static world: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds what a scene would hold and plays it as a child would. Each test starts from a fresh
// world: an empty scene, empty prefs, a fresh server, and the scripts' static numbers as at start-up.
public class World : IDisposable
{
    const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic;

    // The scripts' static numbers and strings as the game starts.
    static readonly (FieldInfo, object)[] start_up = typeof(q1_m).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(all | BindingFlags.Static))
        .Where(f => !f.IsLiteral && !f.IsInitOnly && (f.FieldType.IsValueType || f.FieldType == typeof(string)))
        .Select(f => (f, f.GetValue(null))).ToArray();

    public World()
    {
        Engine.Reset();
        foreach (var (field, value) in start_up) field.SetValue(null, value);
        var camera = new GameObject("camera") { tag = "MainCamera" }.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
    }

    // A script's exception that nothing catches fails the test.
    public void Dispose() => Assert.Empty(Engine.errors);

    // A script on a new object at (x, y), its empty fields filled as the Inspector would: each sound
    // with a clip of a second, each other component on an object of the field's name, each object
    // hidden, each list of objects three long.
    public static T add<T>(float x = 0, float y = 0, GameObject on = null) where T : Component
    {
        on ??= new GameObject(typeof(T).Name);
        var script = (T)component(on, typeof(T));
        script.transform.position = new Vector3(x, y);
        foreach (var f in typeof(T).GetFields(all | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                     .Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField))))
        {
            if (f.FieldType == typeof(GameObject[]) && f.GetValue(script) == null) f.SetValue(script, new GameObject[3]);
            if (f.GetValue(script) is GameObject[] list)
                for (int i = 0; i < list.Length; i++) list[i] ??= hidden(f.Name + i);
            if (f.GetValue(script) != null) continue;
            if (f.FieldType == typeof(GameObject)) f.SetValue(script, hidden(f.Name));
            else if (f.FieldType == typeof(Material)) f.SetValue(script, new Material());
            else if (typeof(Component).IsAssignableFrom(f.FieldType) && !typeof(MonoBehaviour).IsAssignableFrom(f.FieldType))
                f.SetValue(script, component(new GameObject(f.Name), f.FieldType));
        }
        return script;
    }

    static Component component(GameObject go, Type type)
    {
        var c = type == typeof(Transform) ? go.transform
            : (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
        if (c is AudioSource sound) sound.clip = new AudioClip(1);
        return c;
    }

    public static GameObject hidden(string name)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    public static GameObject[] hiddens(int n) => Enumerable.Range(0, n).Select(i => hidden("hidden" + i)).ToArray();

    public static GameObject thing(string name, float x = 0, float y = 0, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y);
        go.AddComponent<BoxCollider2D>();
        return go;
    }

    public static T collide<T>(T c) where T : Component
    {
        c.gameObject.AddComponent<BoxCollider2D>();
        return c;
    }

    public static T copy<T>(T original, float x, float y) where T : Component => Object.Instantiate(original, new Vector3(x, y), Quaternion.identity);

    public static void set(object script, string field, object value) =>
        script.GetType().GetField(field, all | BindingFlags.Instance).SetValue(script, value);

    public static Vector3 screen(Vector3 world) => Camera.main.WorldToScreenPoint(world);

    public static void press(Vector3 at)
    {
        Engine.Press(screen(at));
        Engine.Step();
    }

    public static void tap(Component c) => tap(c.transform.position);
    public static void tap(Vector3 at)
    {
        press(at);
        Engine.Release();
        Engine.Step();
    }

    // Press on the item, drag it onto the point and hold it there for a while.
    public static void hold(Component item, Vector3 at, float seconds = 0.1f)
    {
        press(item.transform.position);
        Engine.Move(screen(at));
        Engine.Run(seconds);
    }

    // The same, then release.
    public static void drop(Component item, Vector3 at)
    {
        hold(item, at);
        Engine.Release();
        Engine.Step();
    }

    public static int count(string name) => Engine.objects.Count(o => o.name == name);

    public static bool playing(Animator anim, string state) => anim.GetCurrentAnimatorStateInfo(0).IsName(state);
}
