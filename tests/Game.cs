using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's scenes in the stand-in's loop.
static class Game
{
    /// <summary>
    /// Tests share the static Host and the process-wide console, which is why the assembly runs
    /// them one at a time.
    /// </summary>
    public static void Load(string scene)
    {
        Scenes.Register();
        Host.Load(scene);
    }

    public static void Run(int frames, params string[] keys)
    {
        for (int i = 0; i < frames; i++) Host.Frame(keys);
    }

    // Runs the frames and gives the highest that the object reached.
    public static float Peak(string name, int frames, params string[] keys)
    {
        return Span(name, frames, p => p.y, keys).Item2;
    }

    // Runs the frames and gives the least and the most that one coordinate of the object reached.
    public static (float, float) Span(string name, int frames, System.Func<Vector3, float> coordinate, params string[] keys)
    {
        // Starts from the position before any frame, so with zero frames both ends are that
        // position.
        float least = coordinate(Position(name)), most = least;
        for (int i = 0; i < frames; i++)
        {
            Host.Frame(keys);
            least = System.Math.Min(least, coordinate(Position(name)));
            most = System.Math.Max(most, coordinate(Position(name)));
        }
        return (least, most);
    }

    // Runs frames until the condition holds, 300 at most.
    public static void RunUntil(System.Func<bool> done, params string[] keys)
    {
        // The condition is checked before each frame, so one already true runs no frame. Hitting
        // the cap is not a failure; the caller's next assert catches it.
        for (int i = 0; i < 300 && !done(); i++) Host.Frame(keys);
    }

    // What the scripts print() while the action runs.
    public static string Printed(System.Action action)
    {
        System.IO.TextWriter console = System.Console.Out;
        System.IO.StringWriter printed = new System.IO.StringWriter();
        System.Console.SetOut(printed);
        // Restores the console even when the action throws, so later tests still write to the real
        // output.
        try { action(); } finally { System.Console.SetOut(console); }
        return printed.ToString();
    }

    public static GameObject Find(string name) { return GameObject.Find(name); }
    public static Player Scrooge { get { return Find("Scrooge").GetComponent<Player>(); } }
    public static Vector3 Position(string name) { return Find(name).transform.position; }
    public static string Text(string name) { return Find(name).GetComponent<Text>().text; }
    public static T Get<T>(string name) { return Find(name).GetComponent<T>(); }

    // Sets an object down at (x, y), as LevelMover does with Scrooge.
    public static void Put(string name, float x, float y)
    {
        PH_Obj phys = Get<PH_Obj>(name);
        // Both stored positions and the transform get the same point and velocity is zeroed, so no
        // motion from before the move carries over.
        phys.pos0 = phys.pos1 = Find(name).transform.position = new Vector3(x, y, 0);
        phys.vel = Vector3.zero;
    }

    // The level, its first frames run: Scrooge standing at the start, his first invincibility frames over.
    public static void Level()
    {
        Load("_Scene_1");
        Run(30);
    }
}
