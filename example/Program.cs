using UnityEngine;

/// <summary>
/// The host's part of the game: the scene is built on the engine stand-in, then each line of
/// standard input is a command of the player (see README), until quit or the end of input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        GameScene.Start();
        string line;
        while (!Host.QuitRequested && (line = System.Console.ReadLine()) != null) Commands.Execute(line);
    }
}
