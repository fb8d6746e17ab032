// Stand-in for the AudioController sound plug-in: clips and one music track played by name, printed,
// and which track is playing.
using System;

public static class AudioController
{
	static string music;

	public static void Play(string name) { Console.WriteLine("Sound " + name); }

	public static void PlayMusic(string name)
	{
		music = name;
		Console.WriteLine("Music " + name);
	}

	public static void StopMusic() { music = null; }

	public static bool IsPlaying(string name) { return music == name; }
}
