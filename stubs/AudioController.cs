// Stand-in for ClockStone's AudioController. There is no sound device: it remembers each
// category's volume, the music playing and the sounds played.
using System.Collections.Generic;

public static class AudioController
{
    public static readonly Dictionary<string, float> categoryVolumes = new Dictionary<string, float>();
    public static string music;
    public static readonly List<string> played = new List<string>();

    public static void SetCategoryVolume(string category, float volume) => categoryVolumes[category] = volume;
    public static void PlayMusic(string audioID) => music = audioID;
    public static void Play(string audioID) => played.Add(audioID);
}
