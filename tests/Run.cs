using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs host commands, as the start does, with PlayerPrefs in this file (or the default one), and
/// returns what the engine printed.</summary>
static class Run
{
    public static string Commands(string commands, string prefs = null)
    {
        Environment.SetEnvironmentVariable("WWW_ROOT", Path.Combine(AppContext.BaseDirectory, "data"));
        Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
        Environment.SetEnvironmentVariable("PLAYER_PREFS", prefs);
        StringWriter output = new StringWriter();
        Engine.Out = output;
        new Host().Run(commands);
        return output.ToString().Replace("\r", "");
    }
}
