// The example: does Unity's part for the scripts. Each input line is an optional frame count, then the
// keys held for those frames (Unity's names: a d w s z x g o n , . left right up down). After each line
// it prints what the screen shows: the scene, the texts, and each object seen, with its position.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Host.Load("_Scene_0");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int frames = 1;
            bool counted = words.Length > 0 && int.TryParse(words[0], out frames);
            if (!counted) frames = 1;
            string[] keys = words.Skip(counted ? 1 : 0).ToArray();
            for (int i = 0; i < frames; i++) Host.Frame(keys);
            Console.WriteLine(Screen());
        }
    }

    public static string Screen()
    {
        string screen = "[" + Host.loadedLevel + "]";
        foreach (Text text in Host.objects.Select(o => o.GetComponent<Text>()).Where(t => t != null))
            screen += " " + text.text + " |";
        foreach (GameObject o in Host.objects.Where(o => o.renderer != null && o.renderer.enabled && Host.InView(o)))
            screen += string.Format(CultureInfo.InvariantCulture, "\n  {0} ({1:0.##}, {2:0.##}){3}", o.name,
                o.transform.position.x, o.transform.position.y, o.renderer.material == null ? "" : " " + o.renderer.material.name);
        return screen;
    }
}
