/*
 * Drives the garage scene from Scenes.Garage with direct button calls and Program.Run. It checks
 * the model's placement, the step limits, which variant shows, and the unlock price of 5000. Saved
 * values carry over when the scene is rebuilt, which several tests use to check persistence.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GarageTests : SceneTest
{
    static T Script<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
    /// <summary>
    /// Only active variants are found, so this gives the shown ones.
    /// </summary>
    static int[] Shown() => Enumerable.Range(1, 8).Where(i => GameObject.Find("item_e_0" + i) != null).ToArray();

    [Fact]
    public void Height_and_angle_buttons_step_from_3_save_and_place_the_model()
    {
        Scenes.Garage();
        // 0.5 s is 30 frames. The starting step of 3 selects position_03 = 0.3 and angle_03 = 6.
        Program.Run(0.5f);
        var model = Find("player_object_01").transform;
        Assert.Equal(0.3f, model.localPosition.y, 0.001);
        Assert.Equal(6, model.eulerAngles.x);

        // Calling Set directly skips the message; the one frame after it lets the model take the
        // new steps.
        Script<Button_item_d>("button_item_d_2").Set();
        Script<Button_item_d>("button_item_d_3").Set();
        Program.Run(1 / 60f);
        Assert.Equal(0.4f, model.localPosition.y, 0.001);
        Assert.Equal(4, model.eulerAngles.x);
        Assert.Equal(4, PlayerPrefs.GetInt("item_d_height"));
        Assert.Equal(2, PlayerPrefs.GetInt("item_d_angle"));
    }

    [Fact]
    public void Height_and_angle_stay_within_1_to_8()
    {
        Scenes.Garage();
        Program.Run(0.5f);
        // Nine presses each way from 3 would reach -6 and 12 without the limits.
        for (int i = 0; i < 9; i++)
        {
            Script<Button_item_d>("button_item_d_1").Set();
            Script<Button_item_d>("button_item_d_4").Set();
        }

        Assert.Equal(1, Button_item_d.height);
        Assert.Equal(8, Button_item_d.angle);
    }

    [Fact]
    public void The_chosen_variant_alone_shows_and_is_shown_again_next_time()
    {
        Scenes.Garage();
        Program.Run(0.5f);
        Assert.Equal(new[] { 1 }, Shown());

        Script<Button_item_e>("button_item_e_5").Set();
        Program.Run(0.2f);
        Assert.Equal(new[] { 5 }, Shown());

        // Rebuilding empties the scene but keeps the saved choice, so a single frame already shows
        // variant 5.
        Scenes.Garage();
        Program.Run(1 / 60f);
        Assert.Equal(new[] { 5 }, Shown());
    }

    [Fact]
    public void The_example_unlocks_variant_2_with_6000_saved_for_good()
    {
        PlayerPrefs.SetInt("money", 6000);
        Program.Main(new[] { "garage" });
        // 6000 minus the 5000 price leaves 1000.
        Assert.Equal(1000, PlayerPrefs.GetInt("money"));
        Assert.Equal(1, PlayerPrefs.GetInt("locker_item_e_02"));
        Assert.Null(Find("locker_02"));

        // In the rebuilt scene only locker 2 stays gone; the other lockers come back.
        Scenes.Garage();
        Program.Run(1 / 60f);
        Assert.Null(Find("locker_02"));
        Assert.NotNull(Find("locker_01"));
    }

    [Fact]
    public void Exactly_5000_buys_an_unlock()
    {
        PlayerPrefs.SetInt("money", 5000);
        Scenes.Garage();
        Program.Run(1 / 60f);
        // With exactly 5000, the price takes the balance to 0.
        Script<Button_Locker_item_e>("locker_07").Unlock();
        Program.Run(1 / 60f);

        Assert.Equal(0, Controller.money);
        Assert.Null(Find("locker_07"));
    }

    [Fact]
    public void Below_5000_the_unlock_is_refused_and_nothing_changes()
    {
        PlayerPrefs.SetInt("money", 4999);
        Scenes.Garage();
        // Each Heard collects the messages its object receives, so the refusal can be checked.
        var audio = Find("Audio_Controller").AddComponent<Heard>();
        var shop = Find("Shop").AddComponent<Heard>();
        Program.Run(1 / 60f);
        Script<Button_Locker_item_e>("locker_07").Unlock();
        // Waits 90 frames, long enough for the refusal to finish its messages.
        Program.Run(1.5f);

        Assert.Equal(4999, PlayerPrefs.GetInt("money"));
        Assert.Equal(0, PlayerPrefs.GetInt("locker_item_e_07"));
        Assert.NotNull(Find("locker_07"));
        // A refused unlock reaches the audio object only as "Audio_Cant" and the shop only as
        // "Shop".
        Assert.Equal(new[] { "Audio_Cant" }, audio.messages);
        Assert.Equal(new[] { "Shop" }, shop.messages);
    }
}
