// What the Unity editor does for the app: creates GameObjects and components and wires their
// inspector fields, private [SerializeField] ones too, as a scene or prefab file would.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Editor
{
    public static GameObject Go(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    public static T Add<T>(GameObject go, params (string field, object value)[] fields) where T : Component
    {
        T c = go.AddComponent<T>();
        foreach (var (field, value) in fields) Set(c, field, value);
        return c;
    }

    public static T Child<T>(string name, Transform parent, params (string field, object value)[] fields) where T : Component
    {
        return Add<T>(Go(name, parent), fields);
    }

    /// <summary>Sets a serialized field, as the inspector does.</summary>
    public static void Set(object target, string field, object value)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(field, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f == null) continue;
            f.SetValue(target, value);
            return;
        }
        throw new ArgumentException(target.GetType().Name + " has no field " + field);
    }

    /// <summary>A Text whose kgLocaliseUIText shows the text of the key.</summary>
    public static Text Label(string key, Transform parent, string name = null)
    {
        Text text = Child<Text>(name ?? key, parent);
        Add<kgLocaliseUIText>(text.gameObject, ("guiTextComponent", text), ("textID", key));
        return text;
    }

    /// <summary>A kgBehaviourTreeVC on a child, running the given root node.</summary>
    public static kgBehaviourTreeVC Tree(string name, Transform parent, Func<GameObject, kgANode> root)
    {
        GameObject go = Go(name, parent);
        kgBehaviourTreeVC tree = Add<kgBehaviourTreeVC>(go);
        Set(tree, "_entity", root(go));
        return tree;
    }

    public static kgSequenceNode Sequence(GameObject go, params kgANode[] children)
    {
        return Add<kgSequenceNode>(go, ("_childNodes", new List<MonoBehaviour>(children)));
    }

    public static kgFadeUIImage Fade(GameObject go, Image image, kgFadeUIDirection direction, float duration)
    {
        return Add<kgFadeUIImage>(go, ("targetObject", image), ("fade", direction), ("duration", duration),
            ("additionalTargetObjects", new Image[0]), ("easing", kgEEasing.SMOOTHSTEP));
    }

    /// <summary>The exit behaviour of a screen: fade its background out, then wait a moment.</summary>
    public static kgBehaviourTreeVC Exit(string name, Transform screen, Image background)
    {
        return Tree(name, screen, go => Sequence(go, Fade(go, background, kgFadeUIDirection.OUT, 0.5f),
            Add<kgWaitForSecondsNode>(go, ("duration", 0.2f))));
    }

    /// <summary>The bhvShow and bhvHide of a panel or screen: its background fades in, or out.</summary>
    public static (kgBehaviourTreeVC, kgBehaviourTreeVC) ShowHide(Transform parent, Image background, float duration)
    {
        return (Tree("bhvShow", parent, t => Fade(t, background, kgFadeUIDirection.IN, duration)),
            Tree("bhvHide", parent, t => Fade(t, background, kgFadeUIDirection.OUT, duration)));
    }

    /// <summary>A panel that shows and hides itself through fades of its background.</summary>
    public static kgPanelVC Panel(string name, Transform parent, bool useDefaultBehaviour, params string[] keys)
    {
        GameObject go = Go(name, parent);
        Image background = Add<Image>(go);
        kgPanelVC panel = Add<kgPanelVC>(go, ("useDefaultBehaviour", useDefaultBehaviour));
        (panel.bhvShow, panel.bhvHide) = ShowHide(go.transform, background, 0.3f);
        foreach (string key in keys) Label(key, go.transform);
        return panel;
    }
}
