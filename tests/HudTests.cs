/*
 * Tests feed commands to Host.Run, just as lines typed into the example would be, and check the
 * result through GameUI's widgets, the GlovalScripts fields, which objects are active, and the
 * lines the engine and ad classes print. Every test shares static state: the globals, the scene
 * list, Host.ui, Time and the console writer. That is why parallel runs are turned off. The
 * SceneTest constructor snapshots the globals' first-mission values once and restores them before
 * each test. It also resets timeScale and gives each test a fresh output buffer. Most tests begin
 * with "load" so that GameUI's Start sees the globals they set just before it.
 */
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
    /// <summary>
    /// All public static fields of GlovalScripts. The snapshot and the restore loop pair them by
    /// index.
    /// </summary>
    private static readonly FieldInfo[] globals = typeof(GlovalScripts).GetFields();
    /// <summary>
    /// This is captured once, when SceneTest's statics first initialise, before any test has run a
    /// command. It therefore holds the field initialisers, such as player_HP 100 and
    /// gv_rocket_Count 2.
    /// </summary>
    private static readonly object[] starting = globals.Select(f => f.GetValue(null)).ToArray();
    private readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        for (int i = 0; i < globals.Length; i++)
        {
            globals[i].SetValue(null, starting[i]);
        }
        // timeScale lives outside GlovalScripts, so it is reset here. Without this, a test that
        // ended paused would start the next test at timeScale 0 with frozen timers.
        Time.timeScale = 1;
        // Each test gets its own buffer, so Printed counts only lines written since this test
        // began, including those printed by load.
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
        // Matches whole lines exactly. The count covers every command the test has run so far.
        return output.ToString().Split(Environment.NewLine).Count(l => l == line);
    }

    protected static bool Shown(string name)
    {
        // Find looks only at active objects, and the bool conversion turns null into false. A
        // hidden object and an unknown name both read as not shown.
        return GameObject.Find(name);
    }
}

public class HudTests : SceneTest
{
    [Fact]
    public void MissionStartLaysOutStageOneLevelEleven()
    {
        // Globals set before load are read by Start. The asserts show that Start puts rockets back
        // to 2 and HP back to 100 despite the 0 and 5 given, and shows only selected_planes[2] for
        // plane index 2.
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

    [Fact]
    public void FlightReadoutFollowsTheGlobals()
    {
        // Load comes first here so that Start cannot overwrite the values set afterwards, and one
        // frame is enough to refresh the readout.
        Run("gv_stage_val=1", "load", "player_HP=57.8", "gv_bomb_Count=1", "landing_Open_wheel_flag=true", "player_pos=0,3500,0", "frames 1");

        // An HP of 57.8 reads as a fill of 0.57, not 0.578. The damage bar drops everything below
        // hundredths.
        Assert.Equal(0.57f, Host.ui.player_damage_Sprite.fillAmount, 4);
        Assert.Equal("2", Host.ui.missile_Count.text);
        Assert.Equal("1", Host.ui.bomb_Count.text);
        Assert.True(Shown("auto_bttn"));
        Assert.False(Shown("rocket_bttn"));
        // At altitude 3500 the red danger sprite shows, and with the landing wheels open the
        // rocket button hides. The second pass, at altitude 100 with the wheels shut, reverses
        // both.
        Assert.True(Shown("danger_red_sprite"));

        Run("landing_Open_wheel_flag=false", "player_pos=0,100,0", "frames 1");

        Assert.True(Shown("rocket_bttn"));
        Assert.False(Shown("danger_red_sprite"));
    }

    [Fact]
    public void ReloadBarsDrainThenRefill()
    {
        // 120 frames at 1/60 s each is two seconds of game time. After that, with one rocket, the
        // rocket bar stands at half.
        Run("load", "gv_rocket_Count=1", "frames 120");
        Assert.Equal(0.5f, Host.ui.rocket_fillamount_sprite.fillAmount, 2);

        Run("gv_rocket_Count=0", "gv_bomb_Count=0", "frames 40");
        Assert.True(Host.ui.rocket_fillamount_sprite.fillAmount < 0.1f);
        Assert.True(Host.ui.bomb_fillamount_sprite.fillAmount < 0.1f);
        Assert.Equal(0, GlovalScripts.gv_rocket_Count);

        // After 260 more frames both bars are full, and the counts are back at the starting 2
        // rockets and 1 bomb.
        Run("frames 260");
        Assert.Equal(1f, Host.ui.rocket_fillamount_sprite.fillAmount);
        Assert.Equal(2, GlovalScripts.gv_rocket_Count);
        Assert.Equal(1f, Host.ui.bomb_fillamount_sprite.fillAmount);
        Assert.Equal(1, GlovalScripts.gv_bomb_Count);
    }

    [Fact]
    public void BriefingAndLevelZeroHints()
    {
        Run("load", "chang_brifing_flag=true", "frames 1");
        Assert.Equal("Take off!", Host.ui.brifing_label.text);
        Assert.True(Shown("level1_hand_V_Obj"));
        Assert.False(Shown("level1_hand_V_Obj_chang"));

        // No command sets the slider, so the test writes it directly.
        Host.ui.speedSlider.value = 0.5f;
        // After 280 frames the first hand hint gives way to the changed one while the briefing
        // label stays. Thirty frames later the label is hidden as well.
        Run("frames 280");
        Assert.False(Shown("level1_hand_V_Obj"));
        Assert.True(Shown("level1_hand_V_Obj_chang"));
        Assert.True(Shown("brifing_label"));

        Run("frames 30");
        Assert.False(Shown("brifing_label"));
    }

    [Fact]
    public void SoundFlagsPlayTheirClipOnce()
    {
        // Across three frames, each flag plays its clip only once, and the ring flag is cleared
        // afterwards.
        Run("load", "ring_sound_flag=true", "bttn_sound_flag=true", "frames 3");

        Assert.Equal(1, Printed("sound: clip2"));
        Assert.Equal(1, Printed("sound: btn_clip"));
        Assert.False(GlovalScripts.ring_sound_flag);
    }

    [Fact]
    public void PauseAndResume()
    {
        Run("load", "key Escape", "frames 1");

        Assert.Equal(2, Host.ui.Mode);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.True(Shown("stop_pannel"));
        Assert.False(Shown("window_pannel") || Shown("radar"));

        // The interstitial is counted across both the Escape press and pause_func. A total of 1
        // means only one of these two pauses asked for it.
        Run("resume_func", "frames 1", "pause_func", "frames 1");

        Assert.Equal(2, Host.ui.Mode);
        Assert.True(Shown("stop_pannel"));
        Assert.Equal(1, Printed("ad: interstitial Pause"));

        Run("resume_func", "frames 1");

        Assert.Equal(0, Host.ui.Mode);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause || Shown("stop_pannel"));
        Assert.True(Shown("window_pannel") && Shown("radar") && GlovalScripts.start_brifing_flag);
    }

    [Fact]
    public void TimedDeathEndsTheGameOverPause()
    {
        // This is set beforehand because SceneTest does not reset Screen. The later false then
        // shows that game over released the cursor.
        Screen.lockCursor = true;
        // Death and success both arrive during a pause. Mode 1 and the dead panel win over the
        // success panel.
        Run("load", "pause_func", "Chang_Level_Succese_flag=true", "time_dead_flag=true", "frames 2");

        Assert.Equal(1, Host.ui.Mode);
        Assert.True(Shown("dead_pannel"));
        Assert.False(Shown("succes_pannel") || Shown("window_pannel") || Shown("radar"));
        Assert.False(Screen.lockCursor);
        Assert.True(GlovalScripts.gv_dead_falg && GlovalScripts.admob_show_falg);
    }

    [Theory]
    [InlineData(3, "succes_pannel")]
    [InlineData(4, "succes_pannel_end")]
    public void MissionSuccessShowsItsPanelAndAsksForAdsOnce(int level, string panel)
    {
        // The level index decides which success panel appears: level 3 shows succes_pannel and
        // level 4 shows succes_pannel_end. The video ad is asked for once across three frames.
        Run("gv_level_Index=" + level, "load", "Chang_Level_Succese_flag=true", "frames 3");

        Assert.True(Shown(panel));
        Assert.False(Shown(panel == "succes_pannel" ? "succes_pannel_end" : "succes_pannel"));
        Assert.Equal(1, Printed("ad: unity video"));
        Assert.True(GlovalScripts.admob_show_falg && AudioListener.pause);
        Assert.False(Shown("radar") || Shown("window_pannel"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(3, Host.ui.Mode);
    }

    [Fact]
    public void PerfectBannerSlidesInHoldsAndSlidesOut()
    {
        Run("load", "gv_perfect_flag=true", "frames 60");
        // TweenPosition's Lerp clamps t, so after its duration the banner sits exactly on target.
        // That is why exact equality holds.
        Assert.Equal(new Vector3(0f, 138f, 0f), Host.ui.perfect_sprite_Obj.transform.position);

        Run("frames 150");
        Assert.Equal(new Vector3(-1500f, 138f, 0f), Host.ui.perfect_sprite_Obj.transform.position);
        Assert.False(GlovalScripts.gv_perfect_flag);
    }

    [Fact]
    public void ZoomEasesBothCameras()
    {
        Run("load", "Zoom_func", "frames 30");
        Assert.Equal("Zoom_2", Host.ui.zoom_sprite.spriteName);
        // Thirty frames, half a second, bring both cameras to a field of view of 30 within two
        // decimals. The second press eases back to 60.
        Assert.Equal(30f, Host.ui.camera.fieldOfView, 2);
        Assert.Equal(30f, Host.ui.cockpit_camera.camera.fieldOfView, 2);

        Run("Zoom_func", "frames 30");
        Assert.Equal("Zoom_1", Host.ui.zoom_sprite.spriteName);
        Assert.Equal(60f, Host.ui.camera.fieldOfView, 2);
    }

    [Fact]
    public void AutoPilotBlinksOnATwoSecondCycle()
    {
        // With autopilot on, the sprite is yoke_1 after 1 frame, yoke_0 after 61 frames and yoke_1
        // after 122. Turning autopilot off leaves yoke_0.
        Run("load", "auto_mode_func", "frames 1");
        Assert.Equal("yoke_1", Host.ui.auto_mode_sprite.spriteName);
        Run("frames 60");
        Assert.Equal("yoke_0", Host.ui.auto_mode_sprite.spriteName);
        Run("frames 61");
        Assert.Equal("yoke_1", Host.ui.auto_mode_sprite.spriteName);
        Run("auto_mode_func", "frames 1");
        Assert.Equal("yoke_0", Host.ui.auto_mode_sprite.spriteName);
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(5, 0)]
    public void NextLevelReloadsTheNextMissionAndSavesNewProgress(int correct_level, int saves)
    {
        // Progress is saved when correct_level is 0 and not when it is 5. The saved line is
        // counted to tell the two apart.
        Run("gv_stage_val=1", "correct_level=" + correct_level, "load");
        GameUI before = Host.ui;
        Run("next_level");

        // next_level loads the scene by its own name, so Host builds a new GameUI. A different
        // instance proves that the reload happened.
        Assert.NotSame(before, Host.ui);
        Assert.Equal(1, GlovalScripts.gv_level_Index);
        Assert.True(Shown("ice_land_two") && Shown("ice_two_land_enemys[0]"));
        Assert.Equal(saves, Printed("saved: preLevel_0 = 1"));
    }

    [Fact]
    public void ReplayRestoresTimeAndReloads()
    {
        Run("load", "pause_func", "frames 1");
        GameUI before = Host.ui;
        Run("replay_func");

        Assert.NotSame(before, Host.ui);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, Host.ui.Mode);
        Assert.Equal(1, Printed("load level: " + Host.SceneName));
    }

    [Fact]
    public void BothMenuButtonsLoadLevelSelect()
    {
        // Leaving for the menu restores the time scale. The name levelSelect differs from the
        // scene name, so Host prints the load and does not rebuild the scene.
        Run("load", "pause_func", "frames 1", "main_menu_func");
        Assert.Equal(1f, Time.timeScale);

        Run("Level_selcet_return_func");
        Assert.Equal(2, Printed("load level: levelSelect"));
    }
}

public class RuleTests : SceneTest
{
    [Theory]
    [InlineData(6, false)]
    [InlineData(8, false)]
    [InlineData(10, true)]
    public void StageZeroGroundStarts(int level, bool flies)
    {
        // In stage 0, levels 6 and 8 start the plane on the ground at height 0, while level 10
        // starts it airborne at 1589 with both flight flags set.
        Run("gv_level_Index=" + level, "load");

        Assert.Equal(flies ? 1589f : 0f, Host.ui.player_plane_Obj.transform.position.y);
        Assert.Equal(flies, GlovalScripts.riRuck_falg && GlovalScripts.fly_Up_state_flag);
    }

    [Theory]
    [InlineData(13, true)]
    [InlineData(14, false)]
    [InlineData(17, false)]
    [InlineData(18, false)]
    public void IceIslandBaseHiddenOnLevelsFourteenSeventeenEighteen(int level, bool shown)
    {
        // ice_base_island shows on every level tried, but its ice_island_base object is hidden on
        // levels 14, 17 and 18.
        Run("gv_stage_val=1", "gv_level_Index=" + level, "load");

        Assert.True(Shown("ice_base_island"));
        Assert.Equal(shown, Shown("ice_island_base"));
    }

    [Theory]
    [InlineData(-1)]
    [InlineData(5)]
    public void PlaneIndexOutsideRangeShowsNoPlane(int plane)
    {
        // There are five selected_planes, indexed 0 to 4, so -1 and 5 match none of them.
        Run("gv_plane_Index=" + plane, "load");

        Assert.DoesNotContain(GameObject.sceneObjects, go => go.activeSelf && go.name.StartsWith("selected_planes"));
    }

    [Fact]
    public void DeadFlagKeepsSuccessHidden()
    {
        // With the dead flag already set, success changes neither the mode nor the ads.
        Run("load", "gv_dead_falg=true", "Chang_Level_Succese_flag=true", "frames 2");

        Assert.False(Shown("succes_pannel"));
        Assert.Equal(0, Host.ui.Mode);
        Assert.Equal(0, Printed("ad: unity video"));
    }

    [Fact]
    public void UnarmedPauseDoesNotPauseButStillAsksForTheInterstitial()
    {
        // Clearing start_brifing_flag disarms both Escape and the pause button. The interstitial
        // request is still printed once.
        Run("load", "start_brifing_flag=false", "key Escape", "pause_func", "frames 1");

        Assert.Equal(0, Host.ui.Mode);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Shown("stop_pannel"));
        Assert.Equal(1, Printed("ad: interstitial Pause"));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void NextLevelAtNineMovesTheStageOnAndReloads(int stage)
    {
        // Succeeding on level 9 moves to the next stage at level 0 and reloads the scene with time
        // running, in both stages.
        Run("gv_stage_val=" + stage, "gv_level_Index=9", "load", "Chang_Level_Succese_flag=true", "frames 1", "next_level");

        Assert.Equal(stage + 1, GlovalScripts.gv_stage_val);
        Assert.Equal(0, GlovalScripts.gv_level_Index);
        Assert.Equal(1, Printed("load level: " + Host.SceneName));
        Assert.Equal(1f, Time.timeScale);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void LowAltitudeWarningOnlyInStageZero(int stage, bool warns)
    {
        // At a height of -50, the danger_1 warning appears in stage 0 only.
        Run("gv_stage_val=" + stage, "load", "player_pos=0,-50,0", "frames 1");

        Assert.Equal(warns, Shown("danger_1"));
    }
}
