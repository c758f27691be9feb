// Shared helpers of the scene builders: objects by name under a parent, UI parts, buttons wired to their
// handlers as a scene wires them, and blank named placeholders for art and sound.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Kit
{
    /// <summary>A new object under parent (or at the scene root).</summary>
    public static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.SetActive(active);
        return go;
    }

    /// <summary>A new object with component T; blank art for its unset sprite and sound fields.</summary>
    public static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        T c = Obj(name, parent, active).AddComponent<T>();
        Art(c);
        return c;
    }

    public static Image Img(string name, GameObject parent = null, bool active = true)
    {
        Image image = Obj(name, parent, active).AddComponent<Image>();
        image.sprite = new Sprite(name);
        return image;
    }

    public static Text Txt(string name, GameObject parent = null, string text = "")
    {
        Text t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>A button object (image and Button) whose onClick goes to the handler.</summary>
    public static GameObject Btn(string name, GameObject parent, UnityAction onClick, bool active = true)
    {
        GameObject go = Img(name, parent, active).gameObject;
        Button button = go.AddComponent<Button>();
        if (onClick != null) button.onClick.AddListener(onClick);
        return go;
    }

    /// <summary>Wires an existing object's Button (added when missing) to the handler.</summary>
    public static GameObject Wire(GameObject go, UnityAction onClick)
    {
        Button button = go.GetComponent<Button>() ?? go.AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return go;
    }

    /// <summary>A dialogue: an overlay object holding the dialogue itself, both hidden, as the scripts
    /// show a dialogue through its parent.</summary>
    public static GameObject Dialogue(string name, GameObject parent)
    {
        GameObject overlay = Obj(name + "Overlay", parent, false);
        return Img(name, overlay, false).gameObject;
    }

    public static Sprite[] Sprites(string prefix, int count)
    {
        return Enumerable.Range(0, count).Select(i => new Sprite(prefix + i)).ToArray();
    }

    public static AudioClip[] Clips(string prefix, int count)
    {
        return Enumerable.Range(0, count).Select(i => new AudioClip(prefix + i)).ToArray();
    }

    public static GameObject[] Objs(string prefix, GameObject parent, int count, bool active = true)
    {
        return Enumerable.Range(0, count).Select(i => Obj(prefix + i, parent, active)).ToArray();
    }

    /// <summary>Blank named placeholders for every unset Sprite and AudioClip field of a component, and
    /// one-element arrays for its unset Sprite[] and AudioClip[] fields.</summary>
    public static T Art<T>(T c) where T : Component
    {
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.GetValue(c) != null) continue;
            if (f.FieldType == typeof(Sprite)) f.SetValue(c, new Sprite(f.Name));
            else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name));
            else if (f.FieldType == typeof(Sprite[])) f.SetValue(c, Sprites(f.Name, 1));
            else if (f.FieldType == typeof(AudioClip[])) f.SetValue(c, Clips(f.Name, 1));
        }
        return c;
    }
}
