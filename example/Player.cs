// Does the Unity player's part for Mainscript: fills its fields as the scene would, calls Start,
// then reads lines: a number lets that many seconds of game time pass, a method's name presses its button.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.Video;

public static class Player
{
    public static Mainscript Load()
    {
        var m = new Mainscript();
        foreach (var f in typeof(Mainscript).GetFields())
        {
            // Every field type needs a parameterless constructor and must derive from
            // UnityEngine.Object.
            var o = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
            // Clips are named after their fields, which is what Screen prints for a playing
            // player.
            o.name = f.Name;
            f.SetValue(m, o);
        }
        // Start runs only after every field is filled.
        typeof(Mainscript).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m, null);
        return m;
    }

    public static string Screen(Mainscript m)
    {
        string s = "";
        foreach (var f in typeof(Mainscript).GetFields())
        {
            var o = f.GetValue(m);
            if (o is VideoPlayer p && p.isPlaying)
                s += " " + f.Name + ": " + p.clip.name;
            if (o is GameObject g && g.activeSelf)
                s += " " + f.Name;
        }
        return s.Trim();
    }

    static void Main()
    {
        var m = Load();
        Console.WriteLine(Screen(m));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // DeclaredOnly keeps inherited members such as Advance from being pressed as buttons.
            var button = typeof(Mainscript).GetMethod(line, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            // A line that parses as a number never presses a button.
            if (float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                m.Advance(seconds);
            else if (button != null)
                button.Invoke(m, null);
            else
                Console.WriteLine("no such button: " + line);
            Console.WriteLine(Screen(m));
        }
    }
}
