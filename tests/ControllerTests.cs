/*
 * Checks that a Controller's Awake, which runs as soon as AddComponent adds it, loads the saved
 * values before the first frame's Start calls. CheckPoint_Final's placement therefore already
 * reflects the level.
 */
using UnityEngine;
using Xunit;

public class ControllerTests : SceneTest
{
    [Fact]
    public void Scene_opens_play_with_the_saved_values_before_any_start()
    {
        PlayerPrefs.SetInt("money", 6000);
        PlayerPrefs.SetInt("level", 4);
        PlayerPrefs.SetInt("player_object_01_item_e", 3);
        // Cleared first so that the assertion proves Awake set it.
        Controller.can_play = false;
        var finish = new GameObject("CheckPoint_Final").AddComponent<CheckPoint_Final>();
        new GameObject("Controller").AddComponent<Controller>();

        Host.Frame(1 / 60f);

        Assert.True(Controller.can_play);
        Assert.Equal(6000, Controller.money);
        Assert.Equal(3, Controller.player_object_01_item_e);
        // A saved level of 4 places the finish at z 6500, while level 1 places it at 5000 (next
        // test).
        Assert.Equal(6500, finish.transform.position.z);
    }

    [Fact]
    public void First_race_is_level_1()
    {
        // The 7 left in the static must be replaced with level 1 by Awake.
        Controller.level = 7;
        var finish = new GameObject("CheckPoint_Final").AddComponent<CheckPoint_Final>();
        new GameObject("Controller").AddComponent<Controller>();

        Host.Frame(1 / 60f);

        Assert.Equal(1, Controller.level);
        Assert.Equal(5000, finish.transform.position.z);
    }
}
