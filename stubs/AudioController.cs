// Stand-in for the audio toolkit's AudioController: plays nothing, keeps which ids are playing and
// says each call on the console.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AudioController : MonoBehaviour
{
    private static HashSet<string> _playing = new HashSet<string>();

    public static void Play(string audioID)
    {
        _playing.Add(audioID);
        Console.WriteLine("AudioController.Play(" + audioID + ")");
    }

    public static void Stop(string audioID, float fadeOut)
    {
        _playing.Remove(audioID);
        Console.WriteLine("AudioController.Stop(" + audioID + ", " + fadeOut + ")");
    }

    public static bool IsPlaying(string audioID) { return _playing.Contains(audioID); }
}
