/*
 * Exercises walking on the farm, the moving scenery and the farm's request flow. J11 checks player
 * speed, camera follow, the wall stop and the backdrops. J12 draws the request twelve times, then
 * taps through to the product scene, checks the scenes that show the stored request, draws an own
 * request, and checks that empty_mazre resets shared static counters.
 */
using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class FarmTests : World
{
    [Fact]
    public void J11_walking_the_farm()
    {
        var body = new GameObject("Player");
        body.AddComponent<Animator>();
        var player = add<charecter_move>(0, 0, body);
        (player.walk, player.idel) = ("walk", "idel");
        var wall = collide(add<StopWall>(30, 0));
        thing("bird", 30, 0); // resting at the wall, which only the player may stop
        add<camra_ctrl>(on: Camera.main.gameObject).boobee = player.transform;
        var back = add<BachgroundMove>();
        back.speed = 0.5f;
        Engine.Step();

        // One second of walking right puts the player between 5.8 and 6, with the camera 6 ahead
        // and the background moved right.
        player.walkright();
        Engine.Run(1);
        float x = player.transform.position.x;
        Assert.InRange(x, 5.8f, 6);
        Assert.True(playing(player.anim, "walk"));
        Assert.Equal(x + 6, Camera.main.transform.position.x, 3);
        Assert.True(back.transform.position.x > 0);
        // Releasing the button zeroes horizontal velocity and returns to idle.
        player.walkrightup();
        Engine.Step();
        Assert.Equal(0, player.Rb.velocity.x);
        Assert.True(playing(player.anim, "idel"));

        // At the wall the stop flag is set and the background freezes, although the player keeps a
        // velocity of 5.
        player.transform.position = wall.transform.position;
        Engine.Run(0.1f);
        Assert.True(wall.stop);
        float stopped = back.transform.position.x;
        player.walkright();
        Engine.Run(0.1f);
        Assert.Equal(5, player.Rb.velocity.x);
        Assert.Equal(stopped, back.transform.position.x);

        // Walking left flips the scale and puts the camera 6 behind the player.
        player.walkleft();
        Engine.Step();
        Assert.True(player.transform.localScale.x < 0);
        Assert.Equal(player.transform.position.x - 6, Camera.main.transform.position.x, 3);
        // While tashvigh plays, walkright is ignored and the velocity stays -5.
        player.tashvigh.Play();
        player.walkright();
        Engine.Step();
        Assert.Equal(-5, player.Rb.velocity.x);
    }

    [Fact]
    public void J11_birds_clouds_and_backdrops()
    {
        var birds = add<anim_back_>();
        (birds.name_, birds.back_anim_, birds.camer1, birds.speed) = ("bird", birds.gameObject, Camera.main, 1);
        var cloud = add<anim_back_1>(0, 3);
        (cloud.back_anim_, cloud.speed) = (cloud.gameObject, 1);
        cloud.kaj.transform.position = new Vector3(-2, 0);
        var slow = add<anim_slowback>();
        slow.speedx = 0.5f;
        var gate = collide(add<show_back>(20, 0));
        gate.name_tag = "Player";
        gate.prefabback_ = Engine.Prefab(new GameObject("back"));
        thing("walker", 20, 0, "Player");

        Engine.Step();
        // The first frame shows between one and five birds and moves the slow layer by 0.5.
        Assert.InRange(birds.bird.Count(b => b.activeSelf), 1, 5);
        Assert.Equal(0.5f, slow.transform.position.x);
        // The Player-tagged walker touching the gate destroys it and spawns the backdrop at x 15,
        // 5 left of the gate.
        Assert.True(gate == null);
        Assert.Equal(15, Engine.objects.Single(o => o.name == "back(Clone)").transform.position.x);
        Engine.Run(2 / 60f);
        // Once the cloud is past kaj at x -2, the next frame puts it back at its start (0, 3); the
        // birds likewise jump from -9 to 12.
        Assert.Equal(-3, cloud.transform.position.x);
        Engine.Step();
        Assert.Equal(new Vector3(0, 3), cloud.transform.position);
        Engine.Run(5 / 60f);
        Assert.Equal(-9, birds.transform.position.x);
        Engine.Step();
        Assert.Equal(12, birds.transform.position.x);
    }

    /// <summary>
    /// The order must match the game's hayvan indices, since the stored animal name is looked up
    /// here by position.
    /// </summary>
    static readonly string[] animals = { "gorbe", "khargosh", "dog", "dasb", "gav", "khros" };

    [Fact]
    public void J12_the_farms_request()
    {
        string animal = "", product = "";
        for (int round = 0; round < 12; round++)
        {
            var want = add<random_want>();
            (want.count_hay, want.count_kala, want.hayvan, want.kala, want.tedad) = (7, 6, hiddens(6), hiddens(5), hiddens(9));
            Engine.Step();
            // NotEqual reads the old value before the assignment stores the new one, so each
            // round's animal and product must differ from the previous round's.
            Assert.NotEqual(animal, animal = ObscuredPrefs.GetString("hayvan"));
            Assert.NotEqual(product, product = ObscuredPrefs.GetString("kala"));
            int n = ObscuredPrefs.GetInt("tedad");
            Assert.Single(want.hayvan, o => o.activeSelf);
            Assert.True(want.hayvan[Array.IndexOf(animals, animal)].activeSelf);
            Assert.Single(want.kala, o => o.activeSelf);
            Assert.Single(want.tedad, o => o.activeSelf);
            Assert.True(want.tedad[n - 1].activeSelf);
            // The count is 1..9, or at most 4 when the product is "shir", and it picks which
            // single tedad object is shown.
            Assert.InRange(n, 1, product == "shir" ? 4 : 9);
        }

        // Without a show_want pointing at its bubble, a tap loads no scene.
        var go = collide(add<go_kala>(3, 3));
        tap(go);
        Engine.Run(1);
        Assert.Equal("", Engine.scene_name);
        add<show_want>().hobab = go.hobab_;
        Engine.Step();
        tap(go);
        // With show_want set, the product scene loads between 0.4 and 0.6 s after the tap, and
        // "koja" becomes "mzrea".
        Engine.Run(0.4f);
        Assert.Equal("", Engine.scene_name);
        Engine.Run(0.2f);
        Assert.Equal(product, Engine.scene_name);
        Assert.Equal("mzrea", ObscuredPrefs.GetString("koja"));

        var shown = add<back_hayvoon>();
        shown.hayvan = hiddens(6);
        var items = add<pil_hayvan>();
        items.tedad = hiddens(9);
        var number = add<shotedadkala>();
        number.tedad = hiddens(9);
        var back = add<back_koja>();
        (back.time_, back.lev, back.lev_main) = (1, "lev", "lev_main");
        // These components read the stored request: the animal, that many items, and the matching
        // number object; back_koja returns to lev after 1 s.
        Engine.Step();
        Assert.True(shown.hayvan[Array.IndexOf(animals, animal)].activeSelf);
        Assert.Equal(ObscuredPrefs.GetInt("tedad"), items.tedad.Count(o => o.activeSelf));
        Assert.True(number.number_[ObscuredPrefs.GetInt("tedad") - 1].activeSelf);
        Engine.Run(1);
        Assert.Equal("lev", Engine.scene_name);

        // After set_khodesh, with "tedad" cleared and count_random 5, a count of 1..4 is drawn,
        // stored and shown, and back_koja goes to lev_main instead.
        add<set_khodesh>().khodesh();
        ObscuredPrefs.SetInt("tedad", 0);
        var own = add<shotedadkala>();
        (own.count_random, own.tedad) = (5, hiddens(9));
        var home = add<back_koja>();
        (home.time_, home.lev, home.lev_main) = (1, "lev", "lev_main");
        Engine.Step();
        int drawn = ObscuredPrefs.GetInt("tedad");
        Assert.InRange(drawn, 1, 4);
        Assert.Equal(drawn, own.tedad.Count(o => o.activeSelf));
        Engine.Run(1);
        Assert.Equal("lev_main", Engine.scene_name);

        (q1_m.count_, shiradd.z, adad_show.harf_) = (2, 5, "b");
        // These static values survive between components; one frame of empty_mazre sets them to 0,
        // 2 and "" and clears UsedObjects.
        adad_show.UsedObjects.Add(go.hobab_);
        add<empty_mazre>();
        Engine.Step();
        Assert.Equal((0, 2, ""), (q1_m.count_, shiradd.z, adad_show.harf_));
        Assert.Empty(adad_show.UsedObjects);
    }
}
