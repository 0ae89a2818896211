/*
 * Checks that the first argument names a built scene (else prints usage and returns 2), runs each
 * later argument as a host step, ensures the first frame has run, then prints the scene or "quit".
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// dotnet run --project example -- SCENE STEP...
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length == 0 || !Host.Scenes.Contains(args[0]))
        {
            Console.WriteLine("usage: dotnet run --project example -- SCENE STEP...\nscenes: " + string.Join(" ", Host.Scenes));
            return 2;
        }
        Host.Open(args[0]);
        foreach (string step in args.Skip(1))
            Host.Step(step);
        Host.Begin();
        if (Player.quitting)
        {
            Console.WriteLine("quit");
            return 0;
        }
        Host.Print();
        return 0;
    }
}
