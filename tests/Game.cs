using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's scenes in the stand-in's loop.
static class Game
{
    public static void Load(string scene)
    {
        Scenes.Register();
        Host.Load(scene);
    }

    public static void Run(int frames, params string[] keys)
    {
        for (int i = 0; i < frames; i++) Host.Frame(keys);
    }

    public static GameObject Find(string name) { return GameObject.Find(name); }
    public static Player Scrooge { get { return Find("Scrooge").GetComponent<Player>(); } }
    public static Vector3 Position(string name) { return Find(name).transform.position; }
    public static string Text(string name) { return Find(name).GetComponent<Text>().text; }
}
