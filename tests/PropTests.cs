using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J9 to J20: each prop on its own in an empty scene.
public class PropTests {

    public PropTests () {
        // NewScene also puts the time scale and volume back to 1, which J12 and J17 change.
        Host.NewScene();
    }

    static void Send (GameObject trigger, string contact, GameObject other) {
        LevelTests.Send(trigger, contact, other);
    }

    static GameObject Player () {
        // A bare Player-tagged object with a Collider, standing in for a vehicle in contacts.
        return Level.Trigger("player", "Player");
    }

    [Fact]
    public void J9_a_player_inside_swaps_to_the_second_camera () {
        // No frame is played: the contacts alone are expected to swap the cameras.
        var swap = Level.Trigger("camera zone", "Untagged").AddComponent<ActiveDeactivateCamera>();
        swap.Camera1 = new GameObject("camera 1");
        swap.Camera2 = Level.Hidden("camera 2");
        var player = Player();
        Send(swap.gameObject, "OnTriggerEnter", player);
        Assert.False(swap.Camera1.activeSelf);
        Assert.True(swap.Camera2.activeSelf);
        Send(swap.gameObject, "OnTriggerExit", player);
        Assert.True(swap.Camera1.activeSelf);
        Assert.False(swap.Camera2.activeSelf);
    }

    [Fact]
    public void J10_a_player_entering_pulls_the_chase_camera_out () {
        // The flag is static and outlives the scene, so it is cleared first.
        RCC_Camera.distance_camera_max = false;
        var chase = new GameObject("chase camera").AddComponent<RCC_Camera>();
        var view = Level.Trigger("view zone", "Untagged").AddComponent<camera_change_view>();
        Host.Frame(1 / 60f);
        Send(view.gameObject, "OnTriggerEnter", Player());
        // The contact sets the static flag, and this frame lets RCC_Camera's Update copy
        // max_distance into distance.
        Host.Frame(1 / 60f);
        Assert.True(RCC_Camera.distance_camera_max);
        Assert.Equal(chase.max_distance, chase.distance);
    }

    [Fact]
    public void J11_a_player_entering_reveals_the_hidden_object () {
        var reveal = Level.Trigger("reveal zone", "Untagged").AddComponent<ActiveObject>();
        reveal.ObjectCube = new GameObject("cube");
        // The cube starts active, so the first frame is what is expected to hide it.
        Host.Frame(1 / 60f);
        Assert.False(reveal.ObjectCube.activeSelf);
        Send(reveal.gameObject, "OnTriggerEnter", Player());
        Assert.True(reveal.ObjectCube.activeSelf);
    }

    [Fact]
    public void J12_a_truck_at_the_breaker_shows_the_image_mutes_and_freezes_a_second_later () {
        var breaker = Level.Trigger("breaker", "Untagged").AddComponent<BreakerScript>();
        breaker.customImage = Level.Hidden("image");
        Host.Frame(1 / 60f);
        // The image and the mute are expected at once on contact; the freeze only later.
        Send(breaker.gameObject, "OnTriggerEnter", Level.Trigger("truck", "Truck"));
        Assert.True(breaker.customImage.activeSelf);
        Assert.Equal(0, AudioListener.volume);
        // 55 frames, about 0.92 seconds, leave the scale at 1; 10 more, about 1.08 seconds in all,
        // must find it at the value checked below.
        Host.Frame(1 / 60f, 55);
        Assert.Equal(1, Time.timeScale);
        Host.Frame(1 / 60f, 10);
        Assert.Equal(0.000001f, Time.timeScale);
    }

    [Fact]
    public void J13_the_gate_is_open_only_while_a_truck_is_inside () {
        var gate = Level.Trigger("gate", "Untagged");
        gate.AddComponent<GateOpen>();
        var door = gate.AddComponent<Animator>();
        Host.Frame(1 / 60f);
        var truck = Level.Trigger("truck", "Truck");
        var player = Player();
        // Only a Truck opens the door; a player staying or leaving changes nothing.
        Send(gate, "OnTriggerStay", player);
        Assert.False(door.GetBool("Open"));
        Send(gate, "OnTriggerStay", truck);
        Assert.True(door.GetBool("Open"));
        Send(gate, "OnTriggerExit", player);
        Assert.True(door.GetBool("Open"));
        Send(gate, "OnTriggerExit", truck);
        Assert.False(door.GetBool("Open"));
    }

    [Fact]
    public void J14_a_truck_entry_spawns_a_copy_of_the_prefab_at_the_location () {
        var spawner = Level.Trigger("spawner", "Untagged").AddComponent<TruckTriiger>();
        // The prefab is hidden and tagged Cone, so FindGameObjectWithTag finds only the active
        // copy that Instantiate makes.
        spawner.prefab = Level.Hidden("cone");
        spawner.prefab.tag = "Cone";
        spawner.Location = new GameObject("location").transform;
        spawner.Location.position = new Vector3(1, 2, 3);
        Host.Frame(1 / 60f);
        Send(spawner.gameObject, "OnTriggerEnter", Level.Trigger("truck", "Truck"));
        var copy = GameObject.FindGameObjectWithTag("Cone");
        Assert.Equal("cone(Clone)", copy.name);
        Assert.Equal(new Vector3(1, 2, 3), copy.transform.position);
    }

    [Fact]
    public void J15_the_jump_meter_counts_while_inside_and_shows_the_final_jump () {
        var meter = Level.Trigger("ramp", "Untagged").AddComponent<calculatedDistance>();
        meter.textobject = Level.Label("jump text");
        var popup = meter.textobject.AddComponent<Animator>();
        meter.textobject.SetActive(false);
        var text = meter.textobject.GetComponent<Text>();
        Host.Frame(1 / 60f);
        var player = Player();
        Send(meter.gameObject, "OnTriggerEnter", player);
        // 30 frames, half a second, inside the ramp are expected to push the score past 30 and
        // show the counting text.
        Host.Frame(1 / 60f, 30);
        Assert.True(meter.textobject.activeSelf);
        Assert.True(meter.score > 30);
        // ToString("0") rounds the score to whole metres, as the script's own text is expected to.
        Assert.Equal("Counting Jump :" + meter.score.ToString("0") + " Metres", text.text);
        Send(meter.gameObject, "OnTriggerExit", player);
        Assert.Equal("Popup", popup.lastPlayed);
        Assert.Equal("Final Jump :" + meter.score.ToString("0") + " Metres", text.text);
        // 245 frames, about 4.08 seconds, after the exit, the text is expected to be hidden again
        // and the score back at 20.
        Host.Frame(1 / 60f, 245);
        Assert.False(meter.textobject.activeSelf);
        Assert.Equal(20, meter.score);
    }

    [Fact]
    public void J16_the_pointer_turns_to_its_target_every_frame () {
        // The pointer is expected to look for an object tagged T1.
        var target = new GameObject("target") { tag = "T1" };
        target.transform.position = new Vector3(5, 0, 0);
        var pointer = new GameObject("pointer").AddComponent<locatePostion>();
        Host.Frame(1 / 60f);
        // From the origin to (5, 0, 0), LookAt gets yaw = atan2(5, 0) / 2 = π/4 and pitch 0, so y
        // = sin(π/4) ≈ 0.7071; at (-5, 0, 0) yaw is -π/4, giving y ≈ -0.7071 and w = cos(π/4) ≈
        // 0.7071.
        Assert.Equal(0.7071f, pointer.transform.rotation.y, 3);
        target.transform.position = new Vector3(-5, 0, 0);
        Host.Frame(1 / 60f);
        Assert.Equal(-0.7071f, pointer.transform.rotation.y, 3);
        Assert.Equal(0.7071f, pointer.transform.rotation.w, 3);
    }

    [Theory]
    [InlineData(0, false)]
    [InlineData(1, true)]
    public void J17_music_plays_unless_the_volume_setting_is_0 (int vol, bool plays) {
        // With vol 0 the music object is expected to turn itself off and the volume to be 0; with
        // 1 both stay on.
        PlayerPrefs.SetInt("vol", vol);
        var player = new GameObject("music");
        player.AddComponent<music>();
        Host.Frame(1 / 60f);
        Assert.Equal(plays, player.activeSelf);
        Assert.Equal(plays ? 1 : 0, AudioListener.volume);
    }

    [Fact]
    public void J18_the_reset_button_puts_the_car_back_where_it_started () {
        var car = new GameObject("car");
        // Start remembers (1, 0, 1). The button sets the static flag, and the next frame's Update
        // moves the car back and clears the flag.
        car.transform.position = new Vector3(1, 0, 1);
        car.AddComponent<RCC_CarControllerV3>();
        var button = new GameObject("reset button").AddComponent<reset_Car>();
        Host.Frame(1 / 60f);
        car.transform.position = new Vector3(40, 0, 9);
        button.Reset_player_ftn();
        Host.Frame(1 / 60f);
        Assert.Equal(new Vector3(1, 0, 1), car.transform.position);
        Assert.False(RCC_CarControllerV3.reset_bool);
    }

    [Fact]
    public void J19_the_cash_label_follows_the_setting () {
        var label = Level.Label("cash");
        label.AddComponent<textttt>();
        PlayerPrefs.SetInt("Cash", 250);
        // Each frame is expected to copy the current Cash setting, so a later change shows on the
        // next frame.
        Host.Frame(1 / 60f);
        Assert.Equal("250", label.GetComponent<Text>().text);
        PlayerPrefs.SetInt("Cash", 300);
        Host.Frame(1 / 60f);
        Assert.Equal("300", label.GetComponent<Text>().text);
    }

    static Text Typewriter (string original) {
        var label = Level.Label("typewriter");
        var text = label.GetComponent<Text>();
        text.text = original;
        // Digits keep the scrambled characters apart from the letters of the text, which J20
        // relies on.
        label.AddComponent<TW_RandomText>().Charstype = TW_RandomText.RandomCharsType.Digits;
        return text;
    }

    [Fact]
    public void J20_the_typewriter_reveals_left_to_right_and_keeps_line_breaks () {
        // Seven characters with the line break at index 2. Each frame the matching prefix may grow
        // by 0 to 2, the rest must be digits, the break must stay in place, and after 20 frames
        // the whole text must show.
        const string original = "ab\ncdef";
        var text = Typewriter(original);
        int revealed = 0;
        for (int frame = 0; frame < 20; frame++)
        {
            Host.Frame(1 / 60f);
            string shown = text.text;
            Assert.Equal('\n', shown[2]);
            // Counts how many leading characters already match the text.
            int prefix = 0;
            while (prefix < shown.Length && prefix < original.Length && shown[prefix] == original[prefix]) prefix++;
            Assert.InRange(prefix, revealed, revealed + 2);
            Assert.All(shown.Substring(prefix).Replace("\n", ""), c => Assert.True(char.IsDigit(c)));
            revealed = prefix;
        }
        Assert.Equal(original, text.text);
    }

    [Fact]
    public void J20_skipping_ends_the_reveal_on_the_full_text () {
        var text = Typewriter("abcdefghijkl");
        // Four frames reveal only part of the text; after SkipTypewriter, four more must end on
        // the full text.
        Host.Frame(1 / 60f, 4);
        text.gameObject.GetComponent<TW_RandomText>().SkipTypewriter();
        Host.Frame(1 / 60f, 4);
        Assert.Equal("abcdefghijkl", text.text);
    }
}
