/*
 * Starts the game in the console at scene 0, or at the scene whose index is given, then reads one
 * command a line and shows the screen after each; "quit", the game's own Quit or the end of the
 * input ends it, and the loaded scene's scripts then get OnDestroy, as when the engine quits.
 */
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Host host = new Host(args.Length > 0 ? int.Parse(args[0]) : 0);
        Console.Write(host.Screen());
        string line;
        while (!quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string message = host.Run(line);
            if (message != string.Empty)
            {
                Console.WriteLine(message);
            }
            Console.Write(host.Screen());
        }
        host.Unload();
    }
}
