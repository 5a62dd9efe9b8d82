// The start: plays Unity's part. It registers the scene builder, loads scene 0, then runs one frame
// after each line of standard input (see README.md for the commands).
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Launch runs two frames: at the end of the first, Engine.Frame builds scene 0 through
        // Scenes.Build, and in the second the new scripts get their Start and first Update.
        Launch();
        string line;
        // The loop stops at end of input, or once Application.Quit has set Engine.quit; the flag
        // is only checked between lines.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Run(line);
    }

    public static void Launch()
    {
        Engine.sceneBuilder = Scenes.Build;
        SceneManager.LoadScene(0);
        Engine.Frame();
        Engine.Frame();
    }

    public static void Run(string line)
    {
        // At most three words are split off, so the third word keeps any spaces; "Typing SetActive
        // true" gives object, member and value, and an empty line gives no words at all.
        var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        switch (words.FirstOrDefault())
        {
            // An empty line still runs one frame.
            case null:
                break;
            case "key":
                // The key goes into pressed, and the next Frame moves it into Input.down, so
                // GetKeyDown sees it for that one frame only.
                Input.pressed.Add(Enum.Parse<KeyCode>(words[1]));
                break;
            case "wait":
                // Seconds become whole frames: "wait 0.1" gives 0.1 / 0.02 = 5 frames, and very
                // short waits round to zero frames.
                frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.frame);
                break;
            case "show":
                Show();
                break;
            default:
                Touch(words[0], words.ElementAtOrDefault(1) ?? "", words.ElementAtOrDefault(2));
                break;
        }
        for (int i = 0; i < frames; i++)
            Engine.Frame();
    }

    public static GameObject Find(string name)
    {
        return Engine.objects.Find(o => o.name == name);
    }

    static void Touch(string name, string member, string value)
    {
        var target = Find(name);
        if (target == null)
        {
            Console.WriteLine("No object " + name);
            return;
        }
        // OnTriggerEnter goes to every script on the object with a new Collider whose object name
        // and tag are the value, so "Blast OnTriggerEnter Metal" passes tag "Metal".
        if (member == "OnTriggerEnter")
        {
            var hit = Value(typeof(Collider), value);
            foreach (var b in target.components.OfType<MonoBehaviour>().ToArray())
                b.Send(member, hit);
            return;
        }
        // The search runs through the GameObject, then its Transform, then its components in the
        // order they were added, and the first with a public member of that name wins; "player
        // position 6,0,0" sets Transform.position.
        foreach (var t in new object[] { target, target.transform }.Concat(target.components))
        {
            var m = t.GetType().GetMember(member, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).FirstOrDefault();
            if (m is MethodInfo method)
            {
                // Every parameter is converted from the same value string, so "levelSelection
                // LoadLevel 2" passes int 2; a returned IEnumerator is run as a coroutine on that
                // script.
                var result = method.Invoke(t, method.GetParameters().Select(p => Value(p.ParameterType, value)).ToArray());
                if (result is IEnumerator routine)
                    ((MonoBehaviour)t).StartCoroutine(routine);
                return;
            }
            if (m is FieldInfo field)
            {
                field.SetValue(t, Value(field.FieldType, value));
                return;
            }
            if (m is PropertyInfo property)
            {
                property.SetValue(t, Value(property.PropertyType, value));
                return;
            }
        }
        Console.WriteLine("No member " + member + " on " + name);
    }

    static object Value(Type type, string value)
    {
        if (type == typeof(Vector3))
        {
            // Expects three comma-separated numbers, as in "8,0,0".
            var v = value.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
        if (type == typeof(Collider))
            return new GameObject(value) { tag = value }.AddComponent<Collider>();
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    static void Show()
    {
        Console.WriteLine("Scene " + Application.loadedLevel + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
        Console.WriteLine("Active: " + string.Join(" ", Engine.objects.Where(o => o.activeSelf).Select(o => o.name)));
        foreach (var o in Engine.objects)
        {
            foreach (var c in o.components)
            {
                if (c is Text text)
                    Console.WriteLine("Text " + o.name + ": " + text.text);
                else if (c is Slider slider)
                    Console.WriteLine("Slider " + o.name + ": " + slider.value.ToString(CultureInfo.InvariantCulture));
                else if (c is Toggle toggle)
                    Console.WriteLine("Toggle " + o.name + ": " + toggle.isOn);
            }
        }
        // Only integer prefs exist, and they print in key order because the store is a
        // SortedDictionary.
        Console.WriteLine("PlayerPrefs: " + string.Join(" ", PlayerPrefs.ints.Select(p => p.Key + "=" + p.Value)));
    }
}
