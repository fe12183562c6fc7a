using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scene as the example does: set GlovalScripts flags, press buttons or
/// keys, run frames. Each test starts from a first mission's globals, as a fresh start would.
/// </summary>
public abstract class SceneTest
{
    private static readonly FieldInfo[] globals = typeof(GlovalScripts).GetFields();
    private static readonly object[] starting = globals.Select(f => f.GetValue(null)).ToArray();
    private readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        for (int i = 0; i < globals.Length; i++)
        {
            globals[i].SetValue(null, starting[i]);
        }
        Time.timeScale = 1;
        Console.SetOut(output);
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Host.Run(command);
        }
    }

    /// <summary>
    /// How many times the stand-ins printed this line.
    /// </summary>
    protected int Printed(string line)
    {
        return output.ToString().Split(Environment.NewLine).Count(l => l == line);
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name);
    }
}

public class JobTests : SceneTest
{
    [Fact]
    public void MissionStartLaysOutStageOneLevelEleven()
    {
        Run("gv_stage_val=1", "gv_level_Index=11", "gv_plane_Index=2", "gv_rocket_Count=0", "player_HP=5", "load", "frames 60");

        Assert.True(Shown("ice_land_two"));
        Assert.All(Enumerable.Range(0, 7), i => Assert.True(Shown("ice_two_land_enemys[" + i + "]")));
        Assert.Equal(1589f, Host.ui.player_plane_Obj.transform.position.y);
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 5).Where(i => Shown("selected_planes[" + i + "]")));
        Assert.True(GlovalScripts.riRuck_falg);
        Assert.Equal(2, GlovalScripts.gv_rocket_Count);
        Assert.Equal(100f, GlovalScripts.player_HP);
        Assert.Equal(string.Empty, Host.ui.brifing_label.text);
    }
}
