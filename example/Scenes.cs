// The scene list of the build: Unity would load these from scene files; here they are built from code.
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        Host.AddScene(0, "Remake", MiningScene.Build);
        Host.AddScene(1, "Jump", JumpScene.Build);
    }

    // A blank half-second placeholder sound.
    internal static AudioClip Clip(string name)
    {
        return AudioClip.Create(name, 44100 / 2, 1, 44100, false);
    }
}
