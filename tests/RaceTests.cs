/*
 * Tests of the race scene that load it, push input or static flags on Player and Controller,
 * advance simulated time with Program.Run and then check positions, speeds, sound, spawned
 * objects, score and the saved level. The base constructor clears the scene and the statics first,
 * and then this constructor loads the race and keeps the bus and its Player. Most tests first step
 * one 1/60 s frame, so any field they change is set on a scene that has already ticked once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : SceneTest
{
    /// <summary>
    /// Captured once after the first load, so tests that call Scenes.Race again still hold these
    /// references from that load.
    /// </summary>
    readonly GameObject bus;
    readonly Player player;

    public RaceTests()
    {
        Scenes.Race();
        bus = Find("Player");
        player = bus.GetComponent<Player>();
    }

    /// <summary>
    /// Looked up by name on every use rather than cached, so it resolves against whatever scene is
    /// loaded at that moment.
    /// </summary>
    Challenger Rival => Find("challenger_car").GetComponent<Challenger>();
    /// <summary>
    /// The parent object that the Challenger moves; positions and places are read from here, not
    /// from challenger_car.
    /// </summary>
    Transform RivalRoot => player.challenger.transform;
    static void Run(float seconds) => Program.Run(seconds);
    /// <summary>
    /// Height is fixed at 1; only the lane (x) and the distance along the road (z) vary.
    /// </summary>
    void PlaceBus(float x, float z) => bus.transform.position = new Vector3(x, 1, z);

    [Fact]
    public void The_example_race_shoots_the_rival_down_and_wins_the_level()
    {
        // Plays the whole scripted example race from its entry point, so the asserts below see its
        // end state.
        Program.Main(new[] { "race" });

        Assert.True(Rival.exploded);
        // Player.position is the race place, so 1 means first.
        Assert.Equal(1, Player.position);
        Assert.NotNull(Find("scoretable_next(Clone)"));
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void Throttle_moves_the_bus_and_raises_speed_and_pitch()
    {
        Player.accelerating = true;
        Run(1);

        // One second of throttle from a standstill covers 34 to 36 along z and ends at a speed of
        // about 40.
        Assert.InRange(bus.transform.position.z, 34, 36);
        Assert.Equal(40, Player.speed, 0.2);
        // Pitch tracks speed / 100, so a speed of 40 gives 0.4.
        Assert.Equal(Player.speed / 100, bus.GetComponent<AudioSource>().pitch, 3);
    }

    [Fact]
    public void Speed_climbs_by_band_only_in_play()
    {
        Run(1 / 60f);
        Player.accelerating = true;
        Player.speed = 100;
        Run(1);
        // In this band the gain is 2 per second: 100 becomes 102. From 130 it is only 1: 130
        // becomes 131.
        Assert.Equal(102, Player.speed, 0.1);
        Player.speed = 130;
        Run(1);
        Assert.Equal(131, Player.speed, 0.1);

        // With play switched off, throttle no longer changes the speed.
        Controller.can_play = false;
        Run(1);
        Assert.Equal(131, Player.speed, 0.1);
    }

    [Fact]
    public void Speed_falls_back_to_60_without_throttle_and_to_40_braking()
    {
        Run(1 / 60f);
        Player.speed = 100;
        Run(3);
        // Coasting pulls 100 down to 60 within three seconds, and braking then takes it to 40
        // within two.
        Assert.Equal(60, Player.speed, 0.4);

        Player.braking = true;
        Run(2);
        Assert.Equal(40, Player.speed, 0.4);
    }

    [Fact]
    public void Engine_pitch_stops_below_1_4_and_the_engine_is_muted_while_paused()
    {
        Run(1 / 60f);
        Player.speed = 150;
        Controller.paused = true;
        Run(1 / 60f);

        // At a speed of 150, speed / 100 would give 1.5, but the pitch stays at 1.39. Pausing sets
        // the volume to zero.
        Assert.Equal(1.39f, bus.GetComponent<AudioSource>().pitch);
        Assert.Equal(0, bus.GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void Tilt_steers_and_rolls_the_bus_within_both_edges_of_the_road()
    {
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Run(0.05f);
        // A tilt of 0.5 held for 0.05 s moves the bus to x 3.5 and rolls it negative. Held longer,
        // it stops at 4, and the opposite tilt stops it at -4.
        Assert.Equal(3.5, bus.transform.position.x, 0.01);
        Assert.True(player.zRot < 0);

        Run(1);
        Assert.Equal(4, bus.transform.position.x);
        Input.acceleration = new Vector3(-0.5f, 0, 0);
        Run(1);
        Assert.Equal(-4, bus.transform.position.x);
    }

    [Fact]
    public void In_editor_mode_the_mouse_steers()
    {
        Run(1 / 60f);
        player.editor = true;
        Input.axes["Mouse X"] = 1;
        Run(0.05f);

        // With the editor flag set, a mouse X of 1 for 0.05 s moves the bus to x 2.
        Assert.Equal(2, bus.transform.position.x, 0.01);
    }

    [Fact]
    public void Rival_starts_300_ahead_and_the_place_follows_it()
    {
        Run(1 / 60f);
        Assert.Equal(300, RivalRoot.position.z);
        Run(1 / 60f);
        // With the rival 300 ahead the bus is second, and 20 past the rival it is first.
        Assert.Equal(2, Player.position);

        PlaceBus(0, RivalRoot.position.z + 20);
        Run(1 / 60f);
        Assert.Equal(1, Player.position);
    }

    [Fact]
    public void Rival_drives_its_parent_forward_above_the_road_speeding_up()
    {
        Run(1 / 60f);
        RivalRoot.position = new Vector3(0, -5, 300);
        Run(1);

        // The rival is dropped to y -5 and is put back at 1.06. In one second it moves 30 to 40
        // along z, and its shown speed is 37 to 39.
        Assert.InRange(RivalRoot.position.z, 330, 340);
        Assert.Equal(1.06f, RivalRoot.position.y);
        Assert.InRange(Rival.speed_show, 37, 39);
    }

    [Theory]
    [InlineData(1, 0.2)]
    [InlineData(5, 1)]
    public void Rival_top_band_rises_with_the_level(int level, double gain)
    {
        PlayerPrefs.SetInt("level", level);
        // The race is reloaded so that the level saved just above is the one the scene reads.
        Scenes.Race();
        Run(31);
        float speed = Rival.speed_show;
        Run(1);

        // After 31 s the rival gains 0.2 per second at level 1 and 1 per second at level 5, which
        // is 0.2 × level at both points.
        Assert.Equal(gain, Rival.speed_show - speed, 0.02);
    }

    [Fact]
    public void First_place_at_the_finish_raises_and_saves_the_level_once()
    {
        Run(1 / 60f);
        // At level 1 the finish line is at z 5000. The bus starts 10 short of it.
        Assert.Equal(5000, Find("CheckPoint_Final").transform.position.z);
        PlaceBus(0, 4990);
        Run(0.5f);
        Assert.Equal(2, Controller.level);
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        Assert.NotNull(Find("scoretable_next(Clone)"));

        // Crossing the finish a second time leaves the level at 2.
        PlaceBus(0, 4990);
        Run(0.5f);
        Assert.Equal(2, Controller.level);
    }

    [Fact]
    public void Second_place_at_the_finish_shows_restart_and_keeps_the_level()
    {
        Run(1 / 60f);
        // The rival is moved past the finish to 6000, so the bus arrives second.
        RivalRoot.position = new Vector3(0, 1.06f, 6000);
        PlaceBus(0, 4990);
        Run(0.5f);

        Assert.Equal(1, Controller.level);
        Assert.Null(Find("scoretable_next(Clone)"));
        Assert.NotNull(Find("scoretable_restart(Clone)"));
    }

    [Fact]
    public void Finish_line_stops_at_10000_above_level_10()
    {
        PlayerPrefs.SetInt("level", 12);
        Scenes.Race();
        Run(1 / 60f);

        // At level 12 the finish is held at 10000.
        Assert.Equal(10000, Find("CheckPoint_Final").transform.position.z);
    }

    [Fact]
    public void Touching_the_rival_crashes_the_bus_and_shows_restart_a_second_later()
    {
        Run(0.5f);
        // Putting the bus at the rival's z makes them touch.
        PlaceBus(0, RivalRoot.position.z);
        Run(1 / 60f);

        Assert.False(Controller.can_play);
        Assert.Equal(0, Player.speed);
        Assert.False(bus.GetComponent<AudioSource>().isPlaying);
        // Any one of the four crash effects is enough.
        Assert.Contains(Enumerable.Range(1, 4), i => Find($"effect_crash_0{i}(Clone)") != null);
        Assert.Null(Find("scoretable_restart(Clone)"));

        // The restart table is absent right after the crash and present 1.1 s later.
        Run(1.1f);
        Assert.NotNull(Find("scoretable_restart(Clone)"));
        var point = Find("Camera_Point").GetComponent<Camera_Point>();
        Assert.True(point.transform.localPosition.z > 30);
        Assert.InRange(point.speed, 28, 30);
    }

    [Fact]
    public void Bullets_take_a_life_each_and_the_last_one_downs_the_rival()
    {
        // Heard records the messages the bus receives.
        var heard = bus.AddComponent<Heard>();
        Run(0.5f);
        // Nine bullets fired from 10 behind leave 1 life, and the tenth downs the rival, which
        // fits a start of 10 lives.
        for (int i = 0; i < 9; i++)
        {
            Scenes.Bullet(RivalRoot.position - new Vector3(0, 0, 10));
            Run(0.1f);
        }
        Assert.Equal(1, Rival.life);
        Assert.Equal(0, Score_Controller.score);
        Assert.Null(Find("bullet"));

        Scenes.Bullet(RivalRoot.position - new Vector3(0, 0, 10));
        Run(0.1f);
        Assert.True(Rival.exploded);
        Assert.Equal(100, Score_Controller.score);
        // Once down, the rival's body is thrown upward and its shown speed drops below 1. The bus
        // receives Finish once.
        Assert.True(RivalRoot.GetComponent<Rigidbody>().velocity.y > 0);
        Assert.InRange(Rival.speed_show, 0, 1);
        Assert.Equal(new[] { "Finish" }, heard.messages);
    }

    [Fact]
    public void Shield_explodes_the_rival_instead_of_the_bus_for_12_seconds()
    {
        Run(0.5f);
        // One shield in stock lets the Shield message switch it on.
        Player.shield_qty = 1;
        bus.SendMessage("Shield", SendMessageOptions.DontRequireReceiver);
        PlaceBus(0, RivalRoot.position.z);
        Run(1 / 60f);

        Assert.True(Controller.can_play);
        Assert.True(Rival.exploded);
        Assert.Equal(100, Score_Controller.score);
        Assert.NotNull(Find("effect_explosion(Clone)"));
        // The shield is still up after about 11.5 s and is gone by 12.1 s.
        Run(11.5f);
        Assert.True(Player.shield);
        Run(0.6f);
        Assert.False(Player.shield);
    }

    [Fact]
    public void Shield_does_nothing_when_none_is_in_stock()
    {
        Run(1 / 60f);
        bus.SendMessage("Shield", SendMessageOptions.DontRequireReceiver);

        Assert.False(Player.shield);
    }

    [Fact]
    public void Turbo_plays_for_8_seconds_once_a_race()
    {
        Run(1 / 60f);
        bus.SendMessage("Turbo", SendMessageOptions.DontRequireReceiver);
        Assert.True(Player.turbo);
        Assert.True(Find("bus_model").GetComponent<Animation>().IsPlaying("Turbo"));

        // Turbo ends within 8.1 s, and a second Turbo in the same race is ignored.
        Run(8.1f);
        Assert.False(Player.turbo);
        bus.SendMessage("Turbo", SendMessageOptions.DontRequireReceiver);
        Assert.False(Player.turbo);
    }

    [Fact]
    public void Each_coin_touched_in_play_scores_100_and_goes()
    {
        Run(1 / 60f);
        var coins = Find("coins_set(Clone)").transform;
        Assert.Equal(200, coins.position.z);
        // The coin set sits at z 200. Driving from 190 for two seconds takes all five coins: 5 ×
        // 100 = 500.
        PlaceBus(0, 190);
        Run(2);

        Assert.Equal(500, Score_Controller.score);
        Assert.Equal(0, coins.childCount);
    }

    [Fact]
    public void A_coin_touched_out_of_play_scores_nothing()
    {
        Run(1 / 60f);
        Controller.can_play = false;
        PlaceBus(0, 195);
        Run(0.5f);

        Assert.Equal(0, Score_Controller.score);
        // Out of play, the coins stay and the score stays at zero.
        Assert.Equal(5, Find("coins_set(Clone)").transform.childCount);
    }

    [Fact]
    public void Fuel_moves_on_and_is_taken_on_touch()
    {
        var bar = Find("Fuel_Bar").AddComponent<Heard>();
        Run(0.5f);
        var can = Find("fuel_can").transform;
        // After half a second the can is near z 220. Placing the bus 2 short of it collects it.
        Assert.Equal(220, can.position.z, 0.5);
        PlaceBus(0, can.position.z - 2);
        Run(1 / 60f);

        Assert.Null(Find("fuel"));
        Assert.NotNull(Find("effect_fuel(Clone)"));
        Assert.Equal(new[] { "Fuel_Add" }, bar.messages);
    }

    [Fact]
    public void Fuel_left_40_behind_is_dropped()
    {
        Run(1 / 60f);
        PlaceBus(0, 260);
        Run(1 / 60f);

        Assert.Null(Find("fuel_can"));
    }

    [Fact]
    public void Passenger_walks_to_the_door_and_boards()
    {
        Run(1 / 60f);
        Player.speed = 0;
        var passenger = Find("passenger").transform;
        Run(0.1f);
        // The passenger's z after the step is 8 − 7 × 5 / 60 ≈ 7.42.
        Assert.Equal(8 - 7 * 5 / 60f, passenger.position.z, 0.01);

        Run(2);
        Assert.Null(Find("passenger"));
    }

    [Theory]
    [InlineData(-2, 1)]
    [InlineData(2, -1)]
    public void Rival_steps_away_from_a_vehicle_beside_it(float side, int away)
    {
        Run(0.5f);
        Find("traffic_01").transform.position = RivalRoot.position + new Vector3(side, 0, 5);
        Run(0.1f);

        // A vehicle 2 to the rival's left moves the rival to x +0.4, and one 2 to its right moves
        // it to x −0.4.
        Assert.Equal(away * 0.4, RivalRoot.position.x, 0.05);
    }

    [Fact]
    public void Traffic_pushes_a_vehicle_beside_it_away()
    {
        Run(1 / 60f);

        // After one frame, traffic_01 has been pushed left of −3.5 and traffic_02 right of −2.5.
        Assert.True(Find("traffic_01").transform.position.x < -3.5f);
        Assert.True(Find("traffic_02").transform.position.x > -2.5f);
    }

    [Fact]
    public void Camera_keeps_4_behind_and_widens_the_view_while_accelerating()
    {
        Run(1 / 60f);
        Player.speed = 0;
        PlaceBus(0, 100);
        Run(3);
        // With the bus stopped at z 100, the camera settles at about 96, which is 4 behind.
        Assert.InRange(Find("Main Camera").transform.position.z, 95.9f, 96.1f);

        var camera = Find("Camera_Point").GetComponent<Camera>();
        Player.accelerating = true;
        Run(0.5f);
        // Half a second of throttle widens the view to about 68.2, and half a second without
        // throttle brings it back to just under 60.
        Assert.InRange(camera.fieldOfView, 68, 68.4f);
        Player.accelerating = false;
        Run(0.5f);
        Assert.InRange(camera.fieldOfView, 59.6f, 60);
    }

    [Fact]
    public void Billboard_gets_one_of_its_five_textures()
    {
        Run(1 / 60f);
        var billboard = Find("billboard");

        // The texture name is "item_c_0" followed by the chosen random_texture index.
        Assert.Equal("item_c_0" + billboard.GetComponent<Texture_Update>().random_texture,
            billboard.GetComponent<Renderer>().material.mainTexture.name);
    }
}
