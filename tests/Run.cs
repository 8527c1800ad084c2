using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Runs the built example in its own process, as a player would start it, with typed commands;
/// static fields live across scene loads, so every run gets a fresh process and prefs file.
/// </summary>
public static class Run
{
    public static string Example(string commands, string prefsFile = null)
    {
        prefsFile = prefsFile ?? Path.GetTempFileName();
        if (new FileInfo(prefsFile).Length == 0)
        {
            File.Delete(prefsFile);
        }
        var start = new ProcessStartInfo("dotnet", "Example.dll \"" + prefsFile + "\"")
        {
            WorkingDirectory = AppContext.BaseDirectory,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using (Process process = Process.Start(start))
        {
            process.StandardInput.Write(commands.Replace("; ", "\n") + "\n");
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }
}
