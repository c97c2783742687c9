/*
 * Xunit tests that build the level with Level.Build, play it with Level.Play and check what the
 * scene shows: the spawn, the countdown, the checkpoints, the video offer, parking, delivery,
 * unloading and the failure trigger. Contacts go through Send, which hands the other object's
 * Collider to SendMessage as the physics would. The end of a level is read from the manager's two
 * panels. Build starts a fresh scene each time, but PlayerPrefs and the car-controller statics are
 * not cleared by it, so a test sets any setting it relies on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// J1 to J8: a level as the start builds it, played frame by frame.
public class LevelTests {

    // A level whose Yes has been tapped, with its vehicle spawned and started.
    static Level Started () {
        // The first frame runs Awake and Start, spawning the vehicle. Objects spawned during a
        // frame join only the next one, so the second frame after Yes is what starts the spawned
        // copy.
        var level = Level.Build();
        Level.Play(1 / 60f);
        level.yes_button.Active_time();
        Level.Play(1 / 60f);
        return level;
    }

    static GameObject Vehicle () {
        // FindGameObjectWithTag skips inactive objects, so the hidden truck prefabs are passed
        // over and the spawned copy is returned; before the first frame there is none and this is
        // null.
        return GameObject.FindGameObjectWithTag("Player");
    }

    internal static void Send (GameObject trigger, string contact, GameObject other) {
        // Every object made by Level.Trigger has a Collider; an object without one would pass
        // null.
        trigger.SendMessage(contact, other.GetComponent<Collider>());
    }

    static bool Failed (Level level) { return level.manager.level_failed_panel.activeSelf; }
    static bool Cleared (Level level) { return level.manager.level_complete_panel.activeSelf; }

    [Theory]
    [InlineData(null, 2)]
    [InlineData(0, 2)]
    [InlineData(2, 0)]
    [InlineData(1, 1)]
    public void J1_the_chosen_vehicle_spawns_at_the_start_point (int? selected, int spawned) {
        // A missing key reads as 0 through GetInt, so the null row expects the same truck as 0;
        // the rows pair 0, 1 and 2 with prefabs 2, 1 and 0.
        if (selected == null) PlayerPrefs.DeleteKey("GunSelected");
        else PlayerPrefs.SetInt("GunSelected", selected.Value);
        var level = Level.Build();
        Level.Play(1 / 60f);
        // Instantiate names the copy after the prefab with "(Clone)" added.
        Assert.Equal(level.conditions.player[spawned].name + "(Clone)", Vehicle().name);
        Assert.Equal(level.conditions.start_point.position, Vehicle().transform.position);
    }

    [Fact]
    public void J2_the_countdown_waits_for_Yes_and_fails_the_level_at_0 () {
        var level = Level.Build();
        // Two seconds before Yes leave the timer untouched at 60 and the chase camera off.
        Level.Play(2);
        Assert.Equal(60, level.conditions.Timer);
        Assert.False(level.yes_button.camera_script.enabled);
        level.yes_button.Active_time();
        Level.Play(1);
        Assert.True(level.yes_button.camera_script.enabled);
        // One second of 60 frames takes 60 down to the shown "59".
        Assert.Equal("59", level.conditions.Timertext.GetComponent<Text>().text);
        // 59.5 more seconds run past 0; GameManager then shows the failed panel and sets the time
        // scale to 0.
        Level.Play(59.5f);
        Assert.True(Failed(level));
        Assert.False(Cleared(level));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void J2_a_cleared_level_is_not_failed_when_the_time_runs_out () {
        var level = Started();
        // LevelCleared is set before the next frame, and GameManager, made first in Build, updates
        // first: it shows the complete panel and sets the scale to 0, so deltaTime is 0 for
        // everything after it and the one-second timer never reaches 0.
        level.conditions.Timer = 1;
        GameManager.LevelCleared = true;
        Level.Play(2);
        Assert.True(Cleared(level));
        Assert.False(GameManager.GameOver);
        Assert.False(Failed(level));
    }

    [Fact]
    public void J3_checkpoints_open_one_at_a_time_up_to_the_finish () {
        var level = Started();
        var check_points = level.conditions.check_points;
        // After each pass the label is expected to show the checkpoints left, then "Get to Finish"
        // after the third.
        var labels = new[] { "2", "1", "Get to Finish" };
        for (int i = 0; i < check_points.Length; i++)
        {
            Send(check_points[i], "OnTriggerEnter", Vehicle());
            Level.Play(1 / 60f);
            Assert.False(check_points[i].activeSelf);
            if (i + 1 < check_points.Length) Assert.True(check_points[i + 1].activeSelf);
            Assert.Equal(labels[i], level.conditions.ShowCoins.text);
            Assert.Equal(i == 2, level.conditions.finish_point.activeSelf);
        }
        Assert.Equal(30, level.conditions.ShowCoins.resizeTextMaxSize);
    }

    [Fact]
    public void J4_a_video_adds_30_seconds_once_and_the_pause_lasts_until_it_closes () {
        var level = Started();
        // From 20.5, one second brings the timer to about 19.5, by which time the offer is
        // expected to show.
        level.conditions.Timer = 20.5f;
        Level.Play(1);
        Assert.True(level.video_button.video_availible_dailog.activeSelf);
        // The Host updates only enabled behaviours, so with AdsManager off nobody closes the video
        // and the pause holds.
        level.ads.enabled = false; // the video is still playing
        level.video_button.video_add_time();
        Level.Play(1);
        // A second tap must add nothing: 19.5 plus a single 30 gives the 49.5 checked below, and
        // the timer stands still while the scale is 0.
        level.video_button.video_add_time();
        Level.Play(1);
        float timer = level.conditions.Timer;
        Assert.InRange(timer, 49.4f, 49.6f);
        Assert.Equal(0, Time.timeScale);
        // AdsManager now clears GamePaused, and GameManager puts the scale back to 1. A frame or
        // so of this second passes before that, hence a range of 0.9 to 1 second counted down.
        level.ads.enabled = true;
        Level.Play(1);
        Assert.Equal(1, Time.timeScale);
        Assert.InRange(level.conditions.Timer, timer - 1, timer - 0.9f);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void J4_without_a_video_the_offer_waits_unless_declined (bool declined) {
        var level = Started();
        // With no video ready the offer stays hidden; once one is, it is expected to show unless
        // continue_any_way was called.
        level.ads.video_available = false;
        level.conditions.Timer = 20.5f;
        Level.Play(1);
        Assert.False(level.video_button.video_availible_dailog.activeSelf);
        if (declined) level.video_button.continue_any_way();
        level.ads.video_available = true;
        Level.Play(1 / 60f);
        Assert.Equal(!declined, level.video_button.video_availible_dailog.activeSelf);
    }

    [Fact]
    public void J5_three_seconds_parked_clear_the_level_and_leaving_restarts_the_count () {
        var level = Started();
        var parking = level.conditions.finish_point;
        Send(Vehicle(), "OnTriggerEnter", parking);
        Level.Play(2);
        // Leaving and re-entering is expected to restart the count, so 2 plus 2 seconds is not
        // enough but 1.1 more, 3.1 since the re-entry, is.
        Send(Vehicle(), "OnTriggerExit", parking);
        Send(Vehicle(), "OnTriggerEnter", parking);
        Level.Play(2);
        Assert.False(Cleared(level));
        Level.Play(1.1f);
        Assert.True(Cleared(level));
    }

    [Fact]
    public void J6_a_delivered_truck_clears_the_level_3_seconds_later () {
        var level = Started();
        var delivery = Level.Trigger("delivery", "Untagged");
        delivery.AddComponent<MissionClear>();
        // The delivery trigger was added after Build, so a frame runs its Awake and Start before
        // any contact.
        Level.Play(1 / 60f);
        Send(delivery, "OnTriggerEnter", Level.Trigger("truck", "Truck"));
        // 2.9 seconds is short of the three that clear the level; 0.2 more passes them.
        Level.Play(2.9f);
        Assert.False(Cleared(level));
        Level.Play(0.2f);
        Assert.True(Cleared(level));
    }

    static LevelClearCondition Unloading (GameObject truck) {
        // The trigger sits at the origin, so the truck at z 7 is 7 away; the test moved to 9
        // counts as too far.
        var unloading = Level.Trigger("unloading", "Untagged").AddComponent<LevelClearCondition>();
        unloading.handObject = new GameObject("hand");
        unloading.imageComplete = new GameObject("bar");
        unloading.imageComplete.AddComponent<Image>();
        Level.Play(1 / 60f);
        Assert.False(unloading.handObject.activeSelf);
        truck.transform.position = new Vector3(0, 0, 7);
        Send(unloading.gameObject, "OnTriggerEnter", truck);
        Level.Play(1);
        Assert.True(unloading.handObject.activeSelf);
        return unloading;
    }

    [Fact]
    public void J7_unloading_fills_the_bar_and_clears_the_level_once () {
        var level = Started();
        var unloading = Unloading(Level.Trigger("truck", "Truck"));
        var bar = unloading.imageComplete.GetComponent<Image>();
        // One second in, the bar is expected to be part filled; 1.5 more fill it to 1 and clear
        // the level.
        Assert.InRange(bar.fillAmount, 0.3f, 0.9f);
        Assert.False(Cleared(level));
        Level.Play(1.5f);
        Assert.Equal(1, bar.fillAmount);
        Assert.True(Cleared(level));
        // With the flag cleared by hand, a further frame must not set it again.
        GameManager.LevelCleared = false;
        Level.Play(1 / 60f);
        Assert.False(GameManager.LevelCleared);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void J7_a_truck_too_far_or_gone_hides_the_hand_and_empties_the_bar (bool leaves) {
        // Only the started scene is wanted here, not the level itself.
        Started();
        var truck = Level.Trigger("truck", "Truck");
        var unloading = Unloading(truck);
        if (leaves) Send(unloading.gameObject, "OnTriggerExit", truck);
        else truck.transform.position = new Vector3(0, 0, 9);
        Level.Play(1 / 60f);
        Assert.False(unloading.handObject.activeSelf);
        Assert.Equal(0, unloading.imageComplete.GetComponent<Image>().fillAmount);
    }

    [Fact]
    public void J8_a_player_in_the_failure_trigger_fails_the_level () {
        var level = Started();
        var trap = Level.Trigger("trap", "Untagged");
        trap.AddComponent<CallLevelFailed>();
        // A Player-tagged vehicle entering the trap is expected to end the level with the failed
        // panel only.
        Send(trap, "OnTriggerEnter", Vehicle());
        Level.Play(1 / 60f);
        Assert.True(Failed(level));
        Assert.False(Cleared(level));
    }
}
