/*
 * Runs the in-flight HUD and mission flow for the plane scene, reading and writing the static
 * flags on GlovalScripts that other scripts also use. Start places the player plane, enables level
 * scenery and enemies according to gv_stage_val and gv_level_Index, activates the chosen plane
 * model and resets per-mission globals. Update then runs every frame as a state machine on Mode (0
 * active play, 1 dead panel, 2 stop panel with time frozen, 3 entered on success). It also
 * refreshes buttons, ammo gauges, height warnings, the briefing label, success panels and camera
 * zoom from those globals. The public button handlers mostly set flags or Mode, so their visible
 * effect shows up on the next Update.
 */
using UnityEngine;


public class GameUI : MonoBehaviour
{

    public GUISkin skin;
    public Texture2D Logo;
    /// <summary>
    /// Fill fraction for the HP bar, recomputed each Update as floor(player_HP)/100; for example HP
    /// 73.6 gives 0.73.
    /// </summary>
    private float hp_val = 1;
    /// <summary>
    /// Screen state read by the Update switch: 0 runs play, 1 shows the dead panel, 2 freezes time
    /// behind the stop panel, 3 is set after a success and counts down mode3_time. Any other value
    /// runs no case.
    /// </summary>
    public int Mode;
    public UISprite player_damage_Sprite;
    public UISprite missile_Sprite_fillamount;
    public UISlider speedSlider;
    /// <summary>
    /// Plane models indexed by GlovalScripts.gv_plane_Index; Start activates only the matching
    /// entry for indices 0 to 4, so the array needs five entries when index 4 can be chosen.
    /// </summary>
    public GameObject[] selected_planes;

    /// <summary>
    /// Shown every frame while Mode is 1, with succes_pannel hidden at the same time.
    /// </summary>
    public GameObject dead_pannel;
    public GameObject succes_pannel;
    /// <summary>
    /// Shown instead of succes_pannel on success when gv_level_Index is 4 or more.
    /// </summary>
    public GameObject succes_pannel_end;
    /// <summary>
    /// Shown by Mode 2 and hidden again by resume_func.
    /// </summary>
    public GameObject stop_pannel;
    /// <summary>
    /// Hidden on pause, game over and success, and shown again only by resume_func.
    /// </summary>
    public GameObject window_pannel;
    /// <summary>
    /// Slid in and out with TweenPosition while gv_perfect_flag is set, timed by perfect_time.
    /// </summary>
    public GameObject perfect_sprite_Obj;
    public GameObject stone_mt_2;
    public GameObject island_obj;
    public GameObject ice_obj;
    public GameObject stone_obj;
    /// <summary>
    /// Second camera whose field of view is eased together with the main camera's during zoom.
    /// </summary>
    public GameObject cockpit_camera;
    /// <summary>
    /// Shown while the stored player height is above 3000, in any stage.
    /// </summary>
    public GameObject danger_red_sprite;
    /// <summary>
    /// Shown only in stage 0 while player height is below -30; other stages leave it in its current
    /// state.
    /// </summary>
    public GameObject danger_1;
    public GameObject ice_land_two;

    /// <summary>
    /// Countdown for the perfect banner: the sprite is tweened in while it is above 2.8 and tweened
    /// out once it reaches 0.5, when it resets to 3.
    /// </summary>
    private float perfect_time = 3;
    private float black_time = 3;

    //Brifing
    private float brifing_show_time = 5;
    private bool zoom_flag;
    /// <summary>
    /// Set by Start; while true, Update shows brifing_label and counts brifing_show_time down from
    /// 5 seconds.
    /// </summary>
    private bool brifing_flag;
    /// <summary>
    /// Swapped between Zoom_1 and Zoom_2 by Zoom_func to mirror gv_zoom_flag.
    /// </summary>
    public UISprite zoom_sprite;
    /// <summary>
    /// Text is set in Start from the level index alone, so index 0 of every stage gets the same
    /// text.
    /// </summary>
    public UILabel brifing_label;

    //Hand
    public GameObject hand_obj;
    public GameObject black_obj;

    //Button
    public GameObject auto_bttn;
    public GameObject bullet_bttn;
    public GameObject rocket_bttn;
    public GameObject bomb_bttn;
    /// <summary>
    /// Only hidden in this class, on level index 0, once speedSlider rises above 0.
    /// </summary>
    public GameObject level1_hand_V_Obj;
    /// <summary>
    /// Shown on level index 0 while chang_brifing_flag is set, but hidden in the same frame
    /// whenever speedSlider is 0.
    /// </summary>
    public GameObject level1_hand_V_Obj_chang;

    //mode 3
    private float mode3_time = 5;

    public GameObject Start_Obj;

    /// <summary>
    /// Positioned by Start; the airborne setups all use one spawn vector, and stage 0 levels 6 and
    /// 8 use the same x and z at height 0.
    /// </summary>
    public GameObject player_plane_Obj;

    //radar
    public GameObject radar;

    /// <summary>
    /// Rewritten every frame from gv_rocket_Count, as is bomb_Count from gv_bomb_Count.
    /// </summary>
    public UILabel missile_Count;
    public UILabel bomb_Count;
    /// <summary>
    /// Rocket gauge: eases to 0.5 with one rocket, drains to 0 with none, then refills to 1 and
    /// restores the count to 2.
    /// </summary>
    public UISprite rocket_fillamount_sprite;
    /// <summary>
    /// Bomb gauge: drains to 0 when the count reaches 0, then refills to 1 and sets the count back
    /// to 1.
    /// </summary>
    public UISprite bomb_fillamount_sprite;
    /// <summary>
    /// Blinks between yoke_1 and yoke_0 while auto mode is on, driven by auto_mode_time.
    /// </summary>
    public UISprite auto_mode_sprite;
    /// <summary>
    /// True during a refill; while set, the gauge climbs toward 1 and the count is restored once it
    /// passes 0.95.
    /// </summary>
    private bool rocket_fill_flag;
    private bool bomb_fill_flag;
    private float rocket_fill_time = 3;
    private float bomb_fill_time = 3;

    /// <summary>
    /// Keeps show_Ad_func to one call per success, although the success block repeats every frame.
    /// </summary>
    private bool succese_ad_flag;

    /// <summary>
    /// Keeps show_Ad_func to one call per death, although Mode 1 runs every frame.
    /// </summary>
    private bool dead_ad_flag;
    /// <summary>
    /// Blink timer running down from 2: yoke_1 shows above 1, yoke_0 below, and after passing 0 it
    /// wraps back to 2, so one blink cycle takes two seconds of scaled time.
    /// </summary>
    private float auto_mode_time = 2;

    /// <summary>
    /// Hidden by the stage 1 and 2 setups in Start; the stage 0 setups leave it alone and clear
    /// landing_Open_wheel_flag instead.
    /// </summary>
    public GameObject weel_Obj;
    /// <summary>
    /// Enemy groups enabled by Start in stage 1: level 1 uses index 0, level 3 uses 0 to 1, level 6
    /// uses 0 to 2, levels 8 and 9 use 0 to 4 and level 11 uses 0 to 6, so the array needs seven
    /// entries.
    /// </summary>
    public GameObject[] ice_two_land_enemys;
    /// <summary>
    /// Enabled with ice_base_island in stage 1: the first five entries for level 13, the first
    /// seven for level 16.
    /// </summary>
    public GameObject[] ice_island_Enemy_Base_Enemy;

    public GameObject ice_base_island;
    /// <summary>
    /// Switched off by Start for stage 1 levels 14, 17 and 18 while ice_base_island is switched on.
    /// </summary>
    public GameObject ice_island_base;
    private GameManager game;
    /// <summary>
    /// Found once in Start; Update sets its Active flag according to Mode and reads its
    /// WeaponController in Mode 0, skipping both when no PlayerController was found.
    /// </summary>
    private PlayerController play;

    public AudioSource source;
    /// <summary>
    /// Plays btn_clip once for each frame in which bttn_sound_flag was raised; the handlers below
    /// raise it and Update clears it.
    /// </summary>
    public AudioSource source_bttn;
    public AudioClip clip2;
    public AudioClip btn_clip;
    /// <summary>
    /// Lets the ShowUnityVideo message go out only once per scene load; reset in Start.
    /// </summary>
    public bool addsshow = false;
    /// <summary>
    /// Runs once per scene load, so every reload through replay_func or next_level repeats this
    /// setup from the current GlovalScripts values. The rocket count is reset to 2 here, while the
    /// bomb count keeps its value.
    /// </summary>
    void Start()
    {
        addsshow = false;
      
        // FindObjectOfType returns the first active instance or null; Update guards its use of
        // play with a null check.
        game = (GameManager)FindObjectOfType(typeof(GameManager));
        play = (PlayerController)FindObjectOfType(typeof(PlayerController));
        GlovalScripts.gv_rocket_Count = 2;
        GlovalScripts.pause_flag = false;
        GlovalScripts.radarDontShowFlag = false;
   
        // Stage 1: every level index from 0 to 19 starts airborne at the same spawn point with
        // slider and speed at 1, weapons and the fly-up state enabled and the wheel hidden; only
        // the scenery and enemy sets differ. Indices outside 0 to 19 match no branch and keep the
        // scene's defaults.
        if (GlovalScripts.gv_stage_val == 1)
        {
            if (GlovalScripts.gv_level_Index == 0)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);

                // Levels 0, 2, 4, 5, 7, 10, 12, 15 and 19 use the ice_obj scenery with no extra
                // enemies enabled here.
                ice_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 1)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);

                // Levels 1, 3, 6, 8, 9 and 11 use ice_land_two and enable a growing prefix of
                // ice_two_land_enemys: 1, 2, 3, 5, 5 and 7 entries.
                ice_land_two.gameObject.SetActive(true);
                ice_two_land_enemys[0].gameObject.SetActive(true);

            }

            else if (GlovalScripts.gv_level_Index == 2)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);

                ice_obj.gameObject.SetActive(true);

            }
            else if (GlovalScripts.gv_level_Index == 3)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);



                ice_land_two.gameObject.SetActive(true);
                ice_two_land_enemys[0].gameObject.SetActive(true);
                ice_two_land_enemys[1].gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 4)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);

                ice_obj.gameObject.SetActive(true);

            }
            else if (GlovalScripts.gv_level_Index == 5)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);


                ice_obj.gameObject.SetActive(true);

            }
            else if (GlovalScripts.gv_level_Index == 6)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);



                ice_land_two.gameObject.SetActive(true);
                ice_two_land_enemys[0].gameObject.SetActive(true);
                ice_two_land_enemys[1].gameObject.SetActive(true);
                ice_two_land_enemys[2].gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 7)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);


                ice_obj.gameObject.SetActive(true);

            }
            else if (GlovalScripts.gv_level_Index == 8)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);


                ice_land_two.gameObject.SetActive(true);
                ice_two_land_enemys[0].gameObject.SetActive(true);
                ice_two_land_enemys[1].gameObject.SetActive(true);
                ice_two_land_enemys[2].gameObject.SetActive(true);
                ice_two_land_enemys[3].gameObject.SetActive(true);
                ice_two_land_enemys[4].gameObject.SetActive(true);

            }
            else if (GlovalScripts.gv_level_Index == 9)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);


                ice_land_two.gameObject.SetActive(true);
                ice_two_land_enemys[0].gameObject.SetActive(true);
                ice_two_land_enemys[1].gameObject.SetActive(true);
                ice_two_land_enemys[2].gameObject.SetActive(true);
                ice_two_land_enemys[3].gameObject.SetActive(true);
                ice_two_land_enemys[4].gameObject.SetActive(true);

            }
            else if (GlovalScripts.gv_level_Index == 10)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);


                ice_obj.gameObject.SetActive(true);

            }
            else if (GlovalScripts.gv_level_Index == 11)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);


                ice_land_two.gameObject.SetActive(true);
                ice_two_land_enemys[0].gameObject.SetActive(true);
                ice_two_land_enemys[1].gameObject.SetActive(true);
                ice_two_land_enemys[2].gameObject.SetActive(true);
                ice_two_land_enemys[3].gameObject.SetActive(true);
                ice_two_land_enemys[4].gameObject.SetActive(true);
                ice_two_land_enemys[5].gameObject.SetActive(true);
                ice_two_land_enemys[6].gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 12)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);


                ice_obj.gameObject.SetActive(true);
            }

            else if (GlovalScripts.gv_level_Index == 13)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);


                // Levels 13 and 16 switch on ice_base_island with the first five and the first
                // seven base enemies.
                ice_base_island.gameObject.SetActive(true);
                ice_island_Enemy_Base_Enemy[0].gameObject.SetActive(true);
                ice_island_Enemy_Base_Enemy[1].gameObject.SetActive(true);
                ice_island_Enemy_Base_Enemy[2].gameObject.SetActive(true);
                ice_island_Enemy_Base_Enemy[3].gameObject.SetActive(true);
                ice_island_Enemy_Base_Enemy[4].gameObject.SetActive(true);

            }
            else if (GlovalScripts.gv_level_Index == 14)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);


                ice_base_island.gameObject.SetActive(true);
                // Levels 14, 17 and 18 show ice_base_island but switch ice_island_base off.
                ice_island_base.gameObject.SetActive(false);

            }

            else if (GlovalScripts.gv_level_Index == 15)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);

                ice_obj.gameObject.SetActive(true);
            }
            else if (GlovalScripts.gv_level_Index == 16)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);

                ice_base_island.gameObject.SetActive(true);
                ice_island_Enemy_Base_Enemy[0].gameObject.SetActive(true);
                ice_island_Enemy_Base_Enemy[1].gameObject.SetActive(true);
                ice_island_Enemy_Base_Enemy[2].gameObject.SetActive(true);
                ice_island_Enemy_Base_Enemy[3].gameObject.SetActive(true);
                ice_island_Enemy_Base_Enemy[4].gameObject.SetActive(true);
                ice_island_Enemy_Base_Enemy[5].gameObject.SetActive(true);
                ice_island_Enemy_Base_Enemy[6].gameObject.SetActive(true);

            }
            else if (GlovalScripts.gv_level_Index == 17)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);

                ice_base_island.gameObject.SetActive(true);
                ice_island_base.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 18)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);

                ice_base_island.gameObject.SetActive(true);
                ice_island_base.gameObject.SetActive(false);

            }
            else if (GlovalScripts.gv_level_Index == 19)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);

                ice_obj.gameObject.SetActive(true);
            }

        }
        else if (GlovalScripts.gv_stage_val == 2)
        {
            // Stage 2 applies only the common airborne setup for each index 0 to 19; no scenery or
            // enemies are enabled here.
            if (GlovalScripts.gv_level_Index == 0)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 1)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 2)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);

            }
            else if (GlovalScripts.gv_level_Index == 3)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 4)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 5)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 6)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 7)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 8)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 9)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 10)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 11)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 12)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 13)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }

            else if (GlovalScripts.gv_level_Index == 14)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }

            else if (GlovalScripts.gv_level_Index == 15)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 16)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 17)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 18)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }
            else if (GlovalScripts.gv_level_Index == 19)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                weel_Obj.gameObject.SetActive(false);
            }

        }
        // A separate if rather than else-if, but gv_stage_val holds one value, so at most one of
        // the three stage blocks runs.
        if (GlovalScripts.gv_stage_val == 0)
        {
            // Stage 0 airborne levels are indices 1, 2, 4, 5, 7 and anything above 9. Indices 0, 3
            // and 9 match no branch, so the plane keeps its scene position and the flags keep
            // their previous values.
            if (GlovalScripts.gv_level_Index == 2)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                GlovalScripts.landing_Open_wheel_flag = false;
            }
            else if (GlovalScripts.gv_level_Index == 4)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                GlovalScripts.landing_Open_wheel_flag = false;
            }
            else if (GlovalScripts.gv_level_Index == 1)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                GlovalScripts.landing_Open_wheel_flag = false;
            }
            else if (GlovalScripts.gv_level_Index == 5)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;
                GlovalScripts.landing_Open_wheel_flag = false;
            }
            else if (GlovalScripts.gv_level_Index == 6)
            {
                // Indices 6 and 8 only move the plane to height 0 at the same x and z; speed,
                // slider and flags are not set.
                player_plane_Obj.transform.position = new Vector3(210.7135f, 0f, -634.4248f);
            }
            else if (GlovalScripts.gv_level_Index == 7)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;

                GlovalScripts.landing_Open_wheel_flag = false;
            }
            else if (GlovalScripts.gv_level_Index == 8)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 0f, -634.4248f);
            }
            else if (GlovalScripts.gv_level_Index > 9)
            {
                player_plane_Obj.transform.position = new Vector3(210.7135f, 1589f, -634.4248f);
                speedSlider.value = 1;
                GlovalScripts.riRuck_falg = true;
                GlovalScripts.gv_speed_val = 1;
                GlovalScripts.fly_Up_state_flag = true;

                GlovalScripts.landing_Open_wheel_flag = false;
            }

        }

        // Per-mission state is reset on every load, so a replay starts at 100 HP with no kills, no
        // zoom and no pending success.
        GlovalScripts.player_HP = 100;
        GlovalScripts.Chang_Level_Succese_flag = false;
        GlovalScripts.plane_hit_jindong_flag = false;
        GlovalScripts.gv_zoom_flag = false;
        GlovalScripts.gv_level1_out_flag = false;
        GlovalScripts.chang_brifing_flag = false;
        GlovalScripts.gv_enemy_killed_count = 0;
        // Only the selected model is activated; the others keep the active state the scene gave
        // them, and an index outside 0 to 4 activates none.
        if (GlovalScripts.gv_plane_Index == 0)
        {
            selected_planes[0].gameObject.SetActive(true);
        }
        else if (GlovalScripts.gv_plane_Index == 1)
        {
            selected_planes[1].gameObject.SetActive(true);
        }
        else if (GlovalScripts.gv_plane_Index == 2)
        {
            selected_planes[2].gameObject.SetActive(true);
        }
        else if (GlovalScripts.gv_plane_Index == 3)
        {
            selected_planes[3].gameObject.SetActive(true);
        }
        else if (GlovalScripts.gv_plane_Index == 4)
        {
            selected_planes[4].gameObject.SetActive(true);
        }

        if (GlovalScripts.gv_level_Index == 0)
        {
            brifing_label.text = "Take off!";
        }
        else
        {
            brifing_label.text = string.Empty;
        }
        // Starts the five-second briefing display that Update counts down.
        brifing_flag = true;
        GlovalScripts.ChangRuck_Aular_flag = false;
        GlovalScripts.ChangRuck_flag = false;
      
        // Applies the saved mute choice to all audio; later, Mode 0 and Mode 2 change the pause
        // state only when audio_stop is false.
        if (GlovalScripts.audio_stop)
            AudioListener.pause = true;

        else
            AudioListener.pause = false;
    }//Start() END()_

    // Update is called once per frame
    void Update()
    {
        // The auto button follows riRuck_falg each frame, so it appears as soon as any script sets
        // that flag.
        if (GlovalScripts.riRuck_falg)
        {
            auto_bttn.gameObject.SetActive(true);
        }
        else
        {
            auto_bttn.gameObject.SetActive(false);
        }

        // Sound requests are one-shot: each flag plays its clip once and is cleared, so raising it
        // again in a later frame plays it again.
        if (GlovalScripts.ring_sound_flag)
        {
            source.PlayOneShot(clip2);
            GlovalScripts.ring_sound_flag = false;
        }
        if (GlovalScripts.bttn_sound_flag)
        {
            source_bttn.PlayOneShot(btn_clip);
            GlovalScripts.bttn_sound_flag = false;
        }
        // Game over is latched from the global every frame and overrides any Mode set by buttons
        // such as resume_func while time_dead_flag stays true.
        if (GlovalScripts.time_dead_flag)
        {
            Mode = 1;
        }
        // Floor drops the fractional HP before scaling, so 49.9 gives 0.49; the value is applied
        // to the sprite after the switch.
        hp_val = Mathf.Floor(GlovalScripts.player_HP) / 100;

        switch (Mode)
        {
            case 0:
                // Escape pauses only while start_brifing_flag is true; the rest of this case still
                // runs this frame and the pause takes effect on the next Update.
                if (Input.GetKeyDown(KeyCode.Escape) && GlovalScripts.start_brifing_flag)
                {
                    Mode = 2;//pause mode로 이동
                }
                

                // Play state re-asserts the radar, a cleared pause flag and an active player every
                // frame.
                radar.gameObject.SetActive(true);

                GlovalScripts.pause_flag = false;
                if (play)
                {
                    WeaponController Info = play.GetComponent<WeaponController>();
                    play.Active = true;

                    if (Info.WeaponLists[Info.CurrentWeapon].Ammo <= 0 && Info.WeaponLists[Info.CurrentWeapon].ReloadingProcess > 0f)
                    {
                        if (!Info.WeaponLists[Info.CurrentWeapon].InfinityAmmo)
                        {


                        }
                    }
                    else
                    {
                        if (!Info.WeaponLists[Info.CurrentWeapon].InfinityAmmo)
                        {

                        }
                    }
                    if (!GlovalScripts.audio_stop)
                        AudioListener.pause = false;
                }


                break;
            //game Over!
            case 1:
                // Game over disables the player through Active and releases the cursor but leaves
                // time running, unlike pause.
                if (play)
                {
                    play.Active = false;
                }
                GlovalScripts.pause_flag = false;
                Screen.lockCursor = false;

                if (!GlovalScripts.audio_stop)
                    AudioListener.pause = false;

                dead_pannel.gameObject.SetActive(true);
                // The ad request goes out once per scene load even though this case runs every
                // frame.
                if (!dead_ad_flag)
                {
                    show_Ad_func();
                    dead_ad_flag = true;
                }
                succes_pannel.gameObject.SetActive(false);
                // While gv_dead_falg is set the success block below does not run and succes_pannel
                // is hidden each frame.
                GlovalScripts.gv_dead_falg = true;
                window_pannel.gameObject.SetActive(false);
                radar.gameObject.SetActive(false);
                break;
            case 2:
                if (play)
                {
                    play.Active = false;
                }




                // mouse Show
                Screen.lockCursor = false;


                // Time.timeScale is forced to 0 every frame while paused; resume_func,
                // main_menu_func, replay_func and the loading branches of next_level set it back
                // to 1.
                Time.timeScale = 0;

                if (!GlovalScripts.audio_stop)
                    AudioListener.pause = true;

                window_pannel.gameObject.SetActive(false);
                radar.gameObject.SetActive(false);
                stop_pannel.gameObject.SetActive(true);

                break;
            // Mode 3 is entered from the success block, which has already set Time.timeScale to 0.
            case 3:
                mode3_time = mode3_time - Time.deltaTime;//지연시간 만드는.

                if (mode3_time < 0)
                {
                    Time.timeScale = 0;
                }
                break;
        }//end of Switch

        // Weapon buttons follow riRuck_falg, then the landing check below hides them again; the
        // order matters because the later SetActive(false) wins when both flags are set.
        if (GlovalScripts.riRuck_falg)
        {
            bullet_bttn.gameObject.SetActive(true);
            rocket_bttn.gameObject.SetActive(true);
            bomb_bttn.gameObject.SetActive(true);
        }
        else
        {
            bullet_bttn.gameObject.SetActive(false);
            rocket_bttn.gameObject.SetActive(false);
            bomb_bttn.gameObject.SetActive(false);
        }

        if (GlovalScripts.landing_Open_wheel_flag)
        {
            bullet_bttn.gameObject.SetActive(false);
            rocket_bttn.gameObject.SetActive(false);
            bomb_bttn.gameObject.SetActive(false);
        }


        // Example: starting at 2, the icon shows yoke_1 for the first second and yoke_0 for the
        // next, then the timer wraps to 2. Turning auto mode off shows yoke_0 but leaves the timer
        // mid-cycle, so re-enabling resumes from there.
        if (GlovalScripts.gv_auto_mode_flag)
        {
            auto_mode_time = auto_mode_time - Time.deltaTime;

            if (auto_mode_time > 1)
            {
                auto_mode_sprite.spriteName = "yoke_1";
            }
            else
            {
                auto_mode_sprite.spriteName = "yoke_0";
            }
            if (auto_mode_time < 0)
                auto_mode_time = 2;

        }
        else
        {
            auto_mode_sprite.spriteName = "yoke_0";
        }

        missile_Count.text = GlovalScripts.gv_rocket_Count.ToString();
        bomb_Count.text = GlovalScripts.gv_bomb_Count.ToString();

        // Bomb reload, first stage: with no bombs and no refill running, each frame the gauge
        // closes about Time.deltaTime*5 of its remaining distance to 0; once it is under 0.01,
        // refilling starts.
        if (GlovalScripts.gv_bomb_Count == 0 && !bomb_fill_flag)
        {//reload

            bomb_fillamount_sprite.fillAmount = Mathf.Lerp(bomb_fillamount_sprite.fillAmount, 0, Time.deltaTime * 5);

            if (bomb_fillamount_sprite.fillAmount < 0.01f && !bomb_fill_flag)
            {
                bomb_fill_flag = true;
            }
        }
        else if (GlovalScripts.gv_bomb_Count == 1)
        {
            // With one bomb in hand the gauge keeps easing back toward full.
            bomb_fillamount_sprite.fillAmount = Mathf.Lerp(bomb_fillamount_sprite.fillAmount, 1, Time.deltaTime);
        }
        // Each refill frame closes about Time.deltaTime of the gap to 1; at 60 frames per second,
        // going from 0.01 to past 0.95 takes about 178 frames, roughly three seconds. The count
        // comes back only when the refill completes.
        if (bomb_fill_flag)
        {
            bomb_fillamount_sprite.fillAmount = Mathf.Lerp(bomb_fillamount_sprite.fillAmount, 1, Time.deltaTime);
            if (bomb_fillamount_sprite.fillAmount > 0.95f)
            {
                bomb_fillamount_sprite.fillAmount = 1;
                GlovalScripts.gv_bomb_Count = 1;
                bomb_fill_flag = false;
            }
        }


        // The rocket gauge shows half with one rocket left and drains to 0 with none before
        // refilling; two rockets need no change.
        if (GlovalScripts.gv_rocket_Count == 1)
        {
            rocket_fillamount_sprite.fillAmount = Mathf.Lerp(rocket_fillamount_sprite.fillAmount, 0.5f, Time.deltaTime * 5);
        }
        else if (GlovalScripts.gv_rocket_Count == 0 && !rocket_fill_flag)
        {//reload

            rocket_fillamount_sprite.fillAmount = Mathf.Lerp(rocket_fillamount_sprite.fillAmount, 0, Time.deltaTime * 5);

            if (rocket_fillamount_sprite.fillAmount < 0.01f)
            {
                rocket_fill_flag = true;
            }
        }
        else if (GlovalScripts.gv_rocket_Count == 2)
        {

        }//fulfill
        // Mirrors the bomb refill: past 0.95 the gauge snaps to 1 and the count goes back to 2.
        if (rocket_fill_flag)
        {
            rocket_fillamount_sprite.fillAmount = Mathf.Lerp(rocket_fillamount_sprite.fillAmount, 1, Time.deltaTime);
            if (rocket_fillamount_sprite.fillAmount > 0.95f)
            {
                rocket_fillamount_sprite.fillAmount = 1;
                GlovalScripts.gv_rocket_Count = 2;
                rocket_fill_flag = false;
            }

        }

        // These spawn flags are cleared here each frame, so a flag set by another script lasts at
        // most until the next GameUI Update.
        if (GlovalScripts.bullet_Instance_flag)
        {
            GlovalScripts.bullet_Instance_flag = false;
        }

        if (GlovalScripts.bomb_Instance_flag)
        {
            GlovalScripts.bomb_Instance_flag = false;
        }

        if (GlovalScripts.rocket_Instance_flag)
        {
            GlovalScripts.rocket_Instance_flag = false;
        }


        // Height warnings use GlovalScripts.player_pos, which other code keeps current; stage 0
        // also warns below -30, other stages check only the upper limit of 3000.
        if(GlovalScripts.gv_stage_val == 0)
        {

            if (GlovalScripts.player_pos.y > 3000)
            {
                danger_red_sprite.gameObject.SetActive(true);

            }
            else
            {
                danger_red_sprite.gameObject.SetActive(false);
            }

            if (GlovalScripts.player_pos.y < -30)
            {
                danger_1.gameObject.SetActive(true);

            }
            else
            {
                danger_1.gameObject.SetActive(false);
            }
        }
        else
        {
            if (GlovalScripts.player_pos.y > 3000)
            {
                danger_red_sprite.gameObject.SetActive(true);

            }
            else
            {
                danger_red_sprite.gameObject.SetActive(false);
            }

          
        }
        // Level index 0 tutorial hints: the changed hint is shown while chang_brifing_flag is set,
        // but the next check hides it in the same frame when the slider is at 0, so it stays
        // visible only with a nonzero slider.
        if (GlovalScripts.gv_level_Index == 0)
        {
            if (GlovalScripts.chang_brifing_flag)
            {
                level1_hand_V_Obj_chang.gameObject.SetActive(true);
            }



            if (GlovalScripts.chang_brifing_flag && speedSlider.value == 0)
            {
                level1_hand_V_Obj_chang.gameObject.SetActive(false);
            }
            if (GlovalScripts.gv_level_Index == 0 && speedSlider.value > 0)
            {
                level1_hand_V_Obj.gameObject.SetActive(false);
            }

        }//level == 0
        if (GlovalScripts.gv_level1_out_flag && GlovalScripts.gv_level_Index == 0)
        {//succese

        }
        //Level01 Brifing
        if (brifing_flag)
        {

            brifing_label.gameObject.SetActive(true);

            // Counts scaled time, so the five seconds stretch while Time.timeScale is below 1 and
            // stop while it is 0.
            brifing_show_time = brifing_show_time - Time.deltaTime;
            if (brifing_show_time < 0)
            {
                brifing_label.gameObject.SetActive(false);
                brifing_flag = false;
                brifing_show_time = 5;// 초기화
            }
        }
        // Applied after the mode switch so the bar shows this frame's HP in every mode.
        player_damage_Sprite.fillAmount = hp_val;

        //while Succese
        if (GlovalScripts.Chang_Level_Succese_flag && !GlovalScripts.gv_dead_falg)
        {
            // This block runs every frame while the success flag is set and the player is not
            // dead; the guards keep its one-time calls from repeating. Level indices of 4 or more
            // show succes_pannel_end instead of succes_pannel.
            window_pannel.gameObject.SetActive(false);
            if (GlovalScripts.gv_level_Index >= 4)
            {
                succes_pannel_end.gameObject.SetActive(true);
            }
            else
            {
                succes_pannel.gameObject.SetActive(true);
            }
            if (!succese_ad_flag)
            {
                show_Ad_func();
                succese_ad_flag = true;
            }
            // Success pauses audio whatever audio_stop says, hides the radar, freezes time and
            // then switches to Mode 3.
            AudioListener.pause = true;
            GlovalScripts.radarDontShowFlag = true;
            radar.gameObject.SetActive(false);
            Time.timeScale = 0;
            Mode = 3;
           
            if (!addsshow)
            {
                addsshow = true;
                // Needs an active scene object named UnityAds with a ShowUnityVideo receiver;
                // GameObject.Find returns null when no active object has that name.
                GameObject.Find("UnityAds").SendMessage("ShowUnityVideo");
            }

        }


        if (GlovalScripts.gv_dead_falg)
        {
            succes_pannel.gameObject.SetActive(false);
        }

        // Trace: perfect_time starts at 3; from 3 down to 2.8 the tween toward (0, 138) restarts
        // each frame, from 2.8 to 0.5 nothing changes, and at 0.5 the tween toward x -1500 starts
        // once, the flag clears and the timer resets to 3.
        if (GlovalScripts.gv_perfect_flag)
        {
            perfect_time = perfect_time - Time.deltaTime;


            if (perfect_time > 2.8f)
            {
                TweenPosition.Begin(perfect_sprite_Obj.gameObject, 0.5f, new Vector3(0f, 138f, 0f));
            }
            else if (perfect_time <= 0.5f)
            {
                TweenPosition.Begin(perfect_sprite_Obj.gameObject, 0.5f, new Vector3(-1500f, 138f, 0f));
                GlovalScripts.gv_perfect_flag = false;
                perfect_time = 3;
            }
        }

        // Both cameras ease toward 30 degrees when zoomed and 60 otherwise. With t =
        // Time.deltaTime*30 at 60 frames per second, t is 0.5, so 60 goes to 45, 37.5, 33.75 and
        // is within one degree after five frames; below 30 frames per second t exceeds 1 and
        // Mathf.Lerp clamps it, snapping straight to the target.
        if (GlovalScripts.gv_zoom_flag)
        {
            // camera is the legacy component shortcut for the Camera on this GameObject.
            camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, 30, Time.deltaTime * 30);
            if (cockpit_camera.gameObject != null)
            {
                cockpit_camera.camera.fieldOfView = Mathf.Lerp(cockpit_camera.camera.fieldOfView, 30, Time.deltaTime * 30);
            }
        }
        else
        {
            camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, 60, Time.deltaTime * 30);
            if (cockpit_camera.gameObject != null)
            {
                cockpit_camera.camera.fieldOfView = Mathf.Lerp(cockpit_camera.camera.fieldOfView, 60, Time.deltaTime * 30);
            }

        }

    }//Update() END()_


    /// <summary>
    /// Loads levelSelect without touching Time.timeScale, which is global and carries into the
    /// loaded scene.
    /// </summary>
    public void Level_selcet_return_func()
    {


        Application.LoadLevel("levelSelect");
    }

    /// <summary>
    /// The button sound, the flag and the interstitial call always happen; the pause itself happens
    /// only while start_brifing_flag is true, and clearing that flag blocks another pause until
    /// resume_func sets it again.
    /// </summary>
    public void pause_func()
    {
        GlovalScripts.bttn_sound_flag = true;
        GlovalScripts.admob_show_falg = true;

        if (GlovalScripts.start_brifing_flag)
        {
            Mode = 2;
            GlovalScripts.pause_flag = true;

            // Mode 2 applies the frozen time and the stop panel on the next Update; these two
            // objects are hidden at once.
            window_pannel.gameObject.SetActive(false);
            radar.gameObject.SetActive(false);
            GlovalScripts.g_admob_flag = true;
            GlovalScripts.start_brifing_flag = false;

        }
        AlternateAdCall.CallInterstitialAd("Pause");
    }

    /// <summary>
    /// Restores normal time before leaving, since a pause or a success leaves it at 0.
    /// </summary>
    public void main_menu_func()
    {
        GlovalScripts.bttn_sound_flag = true;
        GlovalScripts.admob_show_falg = true;
        Time.timeScale = 1;

        Application.LoadLevel("levelSelect");
    }

    /// <summary>
    /// Returns to Mode 0 with time at 1, the stop panel hidden and the HUD shown; setting
    /// start_brifing_flag again lets the player pause once more.
    /// </summary>
    public void resume_func()
    {
        GlovalScripts.bttn_sound_flag = true;


        Mode = 0;
        Time.timeScale = 1;

        stop_pannel.gameObject.SetActive(false);
        window_pannel.gameObject.SetActive(true);
        radar.gameObject.SetActive(true);

        GlovalScripts.start_brifing_flag = true;

    }

    /// <summary>
    /// Reloads the mission scene with the same stage and level index, so Start rebuilds the same
    /// setup.
    /// </summary>
    public void replay_func()
    {
        GlovalScripts.bttn_sound_flag = true;
        GlovalScripts.admob_show_falg = true;
        Time.timeScale = 1;

        GlovalScripts.g_admob_flag = true;
        Application.LoadLevel("Jet Plane (2 Axis)");

    }

    /// <summary>
    /// Only toggles the flag and icon; Update eases the cameras toward the new field of view over
    /// the next frames.
    /// </summary>
    public void Zoom_func()
    {
        if (GlovalScripts.gv_zoom_flag)
        {
            GlovalScripts.gv_zoom_flag = false;
            zoom_sprite.spriteName = "Zoom_1";
        }
        else
        {
            GlovalScripts.gv_zoom_flag = true;
            zoom_sprite.spriteName = "Zoom_2";
        }
    }
 
   
    public void next_level()
    {
        GlovalScripts.bttn_sound_flag = true;
        GlovalScripts.admob_show_falg = true;

        // Indices 0 to 3 step up by one and reload the mission scene with time restored.
        if (GlovalScripts.gv_level_Index < 4)
        {
            GlovalScripts.gv_level_Index += 1;
            Time.timeScale = 1;

            GlovalScripts.g_admob_flag = true;
            Application.LoadLevel("Jet Plane (2 Axis)");

        }

        else if (GlovalScripts.gv_level_Index == 9 && GlovalScripts.gv_stage_val == 0)
        {
            // At level 9 the stage advances, the index wraps to 0 and the mission scene reloads.
            GlovalScripts.gv_level_Index = 0;
            GlovalScripts.gv_stage_val = 1;
            Time.timeScale = 1;
            GlovalScripts.g_admob_flag = true;
            Application.LoadLevel("Jet Plane (2 Axis)");
        }
        else if (GlovalScripts.gv_level_Index == 9 && GlovalScripts.gv_stage_val == 1)
        {
            // Stage 1 level 9 likewise moves on to stage 2 at index 0.
            GlovalScripts.gv_level_Index = 0;
            GlovalScripts.gv_stage_val = 2;
            Time.timeScale = 1;
            GlovalScripts.g_admob_flag = true;
            Application.LoadLevel("Jet Plane (2 Axis)");
        }
   
        // Application.LoadLevel returns, so this check runs after any branch with the updated
        // index. Example: finishing index 2 stores 3 under preLevel_0 when correct_level is below
        // 3; after a stage wrap the index is 0, so nothing is saved unless correct_level is
        // negative.
        if (GlovalScripts.gv_level_Index > GlovalScripts.correct_level)
        {
            PlayerPrefs.SetInt("preLevel_0", GlovalScripts.gv_level_Index);

        }

    }

    /// <summary>
    /// Toggles auto mode; Update reads the flag to blink the yoke icon.
    /// </summary>
    public void auto_mode_func()
    {
        GlovalScripts.bttn_sound_flag = true;

        if (GlovalScripts.gv_auto_mode_flag)
        {
            GlovalScripts.gv_auto_mode_flag = false;
        }
        else
        {
            GlovalScripts.gv_auto_mode_flag = true;
        }

    }
    /// <summary>
    /// Only raises admob_show_falg; Update's game-over and success paths each call it once through
    /// their guards, and pause_func sets the same flag directly.
    /// </summary>
    public void show_Ad_func()
    {
        GlovalScripts.admob_show_falg = true;

    }

}//Class END()_
