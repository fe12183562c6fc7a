using UnityEngine;


/// <summary>
/// Game-wide state shared by the scripts of every scene. These static fields survive scene
/// loads; the starting values are those of a first mission.
/// </summary>
public static class GlovalScripts
{
    //Mission
    public static int gv_stage_val;
    public static int gv_level_Index;
    public static int gv_plane_Index;
    public static int correct_level;
    public static int gv_enemy_killed_count;

    //Player
    public static float player_HP = 100;
    public static float gv_speed_val;
    public static Vector3 player_pos;
    public static bool riRuck_falg;
    public static bool fly_Up_state_flag;
    public static bool landing_Open_wheel_flag;
    public static bool plane_hit_jindong_flag;
    public static bool gv_auto_mode_flag;
    public static bool gv_zoom_flag;

    //Weapon
    public static int gv_rocket_Count = 2;
    public static int gv_bomb_Count = 1;
    public static bool bullet_Instance_flag;
    public static bool bomb_Instance_flag;
    public static bool rocket_Instance_flag;

    //Level state
    public static bool pause_flag;
    public static bool radarDontShowFlag;
    public static bool Chang_Level_Succese_flag;
    public static bool gv_level1_out_flag;
    public static bool chang_brifing_flag;
    public static bool ChangRuck_Aular_flag;
    public static bool ChangRuck_flag;
    public static bool time_dead_flag;
    public static bool gv_dead_falg;
    public static bool gv_perfect_flag;
    /// <summary>
    /// Arms Escape and the pause button. Only resume_func sets it again after a pause.
    /// </summary>
    public static bool start_brifing_flag = true;

    //Sound
    public static bool audio_stop;
    public static bool ring_sound_flag;
    public static bool bttn_sound_flag;

    //Ads
    public static bool admob_show_falg;
    public static bool g_admob_flag;
}
