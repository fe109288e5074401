/*
 * Runs the example program in-process, captures its console output and checks two things: that the
 * saved level picks the instruction picture and truck paint, and that enough Floor contacts end
 * the run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state (time scale, PlayerPrefs, the ad count) is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    // Runs the example's scene as a fresh start would and returns what it printed.
    static string Run(string arguments)
    {
        // Static state survives between tests; a time scale left at 0 would stop the example's
        // contact loop before its first step.
        Time.timeScale = 1;
        AdsManager.Instance.Requests = 0;
        // A fixed "\n" lets the expected strings match on every platform.
        var output = new StringWriter { NewLine = "\n" };
        Console.SetOut(output);
        // "6 Floor 0" becomes level 6, tag Floor and zero contact steps.
        Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { arguments.Split(' ') });
        return output.ToString();
    }

    [Theory]
    [InlineData(6, "ins2", "GreenTruck")]
    [InlineData(7, "ins2", "GreenTruck")]
    [InlineData(8, "ins2", "GreenTruck")]
    [InlineData(9, "ins2", "GreenTruck")]
    [InlineData(10, "ins2", "GreenTruck")]
    [InlineData(11, "ins2", "RedTruck")]
    [InlineData(12, "ins2", "RedTruck")]
    [InlineData(13, "ins2", "RedTruck")]
    [InlineData(14, "ins2", "RedTruck")]
    [InlineData(15, "ins2", "RedTruck")]
    [InlineData(0, "ins1", "ScenePaint")]
    public void InstructionPicksPictureAndPaintFromSavedLevel(int level, string picture, string paint)
    {
        Assert.StartsWith($"Instruction: {picture}\nTruckBody: {paint}\nTruckWheels: {paint}\n", Run($"{level} Floor 0"));
    }

    [Theory]
    [InlineData("Floor 101", 0, "Steps: 101, time scale: 1, fail panel shown: False, ads requested: 0")]
    [InlineData("Road 150", 0, "Steps: 150, time scale: 1, fail panel shown: False, ads requested: 0")]
    [InlineData("Floor 150", 1, "Steps: 102, time scale: 0, fail panel shown: True, ads requested: 1")]
    public void GameOverFailsOneSecondAfterFloorContact102(string contacts, double seconds, string result)
    {
        // Stub waits hold the calling thread, so elapsed wall time shows whether a one-second wait
        // ran.
        var clock = Stopwatch.StartNew();
        Assert.EndsWith(result + "\n", Run("0 " + contacts));
        Assert.True(clock.Elapsed.TotalSeconds >= seconds);
    }
}
