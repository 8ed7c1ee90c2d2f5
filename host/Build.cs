// The start's helpers for building scenes: objects, buttons wired to their handlers, and a filler that
// gives a script's plain UI fields (texts, images, sliders, animators, panels, fonts, sprites) blank
// objects, as the scene file would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

static class Build
{
    public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, string tag = "Untagged", bool active = true)
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.parent = parent?.transform;
        g.transform.localPosition = new Vector3(x, y, 0);
        g.SetActive(active);
        return g;
    }

    public static T Ui<T>(string name, GameObject parent, bool active = true) where T : Component, new() =>
        Obj(name, parent, active: active).AddComponent<T>();

    public static Button Btn(GameObject parent, string name, UnityAction onClick)
    {
        var g = Obj(name, parent);
        g.AddComponent<Image>();
        var b = g.AddComponent<Button>();
        b.onClick.AddListener(onClick);
        return b;
    }

    public static List<T> List<T>(int count, Func<int, T> make)
    {
        var list = new List<T>();
        for (int i = 0; i < count; i++) list.Add(make(i));
        return list;
    }

    static readonly Type[] fillable = { typeof(GameObject), typeof(Text), typeof(Image), typeof(Slider), typeof(Animator),
                                        typeof(Font), typeof(Sprite), typeof(RuntimeAnimatorController), typeof(AudioClip) };

    /// <summary>Each empty public field of those types gets a blank child or asset, each list eight of
    /// them (or the count given); lists of other types, that the code fills itself, start empty.</summary>
    public static void Fill(Component c, params (string field, int count)[] counts)
    {
        foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            if (f.GetValue(c) != null) continue;
            var type = f.FieldType;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                var item = type.GetGenericArguments()[0];
                int n = Array.Find(counts, x => x.field == f.Name).count;
                if (Array.IndexOf(fillable, item) >= 0)
                    for (int i = 0; i < (n > 0 ? n : 8); i++) list.Add(Make(item, f.Name + "[" + i + "]", c.gameObject));
                f.SetValue(c, list);
            }
            else if (Array.IndexOf(fillable, type) >= 0) f.SetValue(c, Make(type, f.Name, c.gameObject));
        }
    }

    static object Make(Type type, string name, GameObject parent)
    {
        if (type == typeof(GameObject)) return Obj(name, parent);
        if (typeof(Component).IsAssignableFrom(type)) return Obj(name, parent).AddComponent(type);
        return Activator.CreateInstance(type, name);
    }
}
