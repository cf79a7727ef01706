using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one program-wide state, as Unity is: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as the example does: its scene, its commands; what they print is returned.</summary>
public static class Play
{
    /// <summary>A fresh start of the program, then the commands.</summary>
    public static string Start(params string[] commands)
    {
        return Capture(() => { ResetStatics(); GameScene.Start(); }, commands);
    }

    /// <summary>
    /// The game's static fields as a new process has them: what the game sets while it runs (the
    /// store connection, the texts) is gone; its constant strings stay.
    /// </summary>
    static void ResetStatics()
    {
        foreach (Type type in typeof(MAIN).Assembly.GetTypes())
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly && f.FieldType != typeof(string))
                    f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
    }

    /// <summary>More commands in the running game.</summary>
    public static string Run(params string[] commands)
    {
        return Capture(() => { }, commands);
    }

    static string Capture(Action first, string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            first();
            foreach (string command in commands) Commands.Execute(command);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static GameObject Object(string name) { return GameScene.Find(name); }

    public static T Get<T>(string name) { return GameScene.Find(name).GetComponent<T>(); }

    public static bool Shown(string name) { return GameScene.Find(name).activeInHierarchy; }
}
