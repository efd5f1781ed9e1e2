// Starts the app as Unity would: the intro scene, then one typed line at a time (see README.md).
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Player player = new Player(Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../data")), Console.Out);
        player.Start();
        Console.WriteLine(player.Render());
        string line;
        while (!Host.quitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "" || line.TrimStart().StartsWith("#")) continue;
            Console.WriteLine("> " + line.Trim());
            player.Run(line);
            if (!Host.quitRequested) Console.WriteLine(player.Render());
        }
    }
}
