/*
 * Drives each question script through a child's gestures in a fresh World and checks what it
 * shows, plays, counts, fades and destroys. Each test first builds the scripts with World's
 * helpers, then presses, holds, drops, taps or rubs through Engine calls, each followed by a Step
 * so the scripts see a frame. Static counters are preset by hand, because World resets them to
 * their start-up values before every test. Delayed effects are bracketed between two Engine.Run
 * lengths: absent after the first, present after the second.
 */
using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>
/// Inheriting World gives each test a fresh scene, prefs and statics through its constructor, and a
/// check for uncaught script errors in Dispose.
/// </summary>
public class QuestionTests : World
{
    /// <summary>
    /// This is the drop point, where every item's b1 target is placed; items start at x = -6, so
    /// each drag covers 10 units to the right.
    /// </summary>
    static readonly Vector3 target = new Vector3(4, 0);

    // n copies of a dragged item, filled as the Inspector would, whose target b1 is tagged "sheep".
    static T[] line_up<T>(int n, Action<T> inspector) where T : Component
    {
        var first = draggable<T>();
        set(first, "b1", thing("b1", target.x, target.y, "sheep"));
        set(first, "name_", "sheep");
        inspector(first);
        // Copies come from the already-filled first item, so they carry its fields; they sit at x
        // = -6 + 2i, giving -4 and -2 for i = 1 and 2, so each collider can be pressed on its own.
        return Enumerable.Range(0, n).Select(i => i == 0 ? first : copy(first, -6 + 2 * i, -3)).ToArray();
    }

    // A script on an item that the finger drags, at (-6, -3).
    static T draggable<T>() where T : Component
    {
        var item = collide(add<T>(-6, -3));
        add<dragdrop_>(on: item.gameObject);
        // alpha() reads a Renderer, so the item gets a sprite renderer for fade checks.
        item.gameObject.AddComponent<SpriteRenderer>();
        return item;
    }

    /// <summary>
    /// A faded object reads 0 here; the material is created by add when a field needs one.
    /// </summary>
    static float alpha(GameObject go) => go.GetComponent<Renderer>().material.color.a;

    [Fact]
    public void J13_counting_question()
    {
        q1_m.count_ = 1; // as a question left half-way leaves it
        // The stored count matches the three items lined up.
        ObscuredPrefs.SetInt("tedad", 3);
        var items = line_up<q1_m>(3, q => (q.name_soal, q.lev_soal, q.count_soal) = ("mazre", "end", "akhar"));
        // soal starts hidden like every object add creates, so it is shown here and later expected
        // to be destroyed.
        items[0].soal.SetActive(true);
        add<destroy_>(on: items[0].soal);
        // One frame before any input lets the scripts start up.
        Engine.Step();

        // Held on the target, nothing counts; only the release does.
        hold(items[0], target, 0.5f);
        Assert.False(items[0].n1.isPlaying);
        Assert.Equal(0, q1_m.count_);
        Engine.Release();
        Engine.Step();
        Assert.True(items[0].n1.isPlaying);
        // Instantiated objects take the "(Clone)" suffix, so exactly one such effect is expected
        // after the first release.
        Assert.Equal(1, count("efn_1(Clone)"));
        Assert.True(items[0].animlasl.activeSelf);

        // Each further drop is expected to start the next sound on the first item, while the
        // reward waits for the third.
        drop(items[1], target);
        Assert.True(items[0].n2.isPlaying);
        Assert.False(items[0].mony.activeSelf);
        drop(items[2], target);
        Assert.True(items[0].n3.isPlaying);
        Assert.Equal(0, alpha(items[2].gameObject));
        Assert.True(items[0].tashvigh.isPlaying);
        Assert.True(items[0].mony.activeSelf);
        Assert.Equal(1, count("gol(Clone)"));

        // Panel_next is shown by 2.2 s with soal still there; by 2.5 s soal and mane are gone.
        Engine.Run(2.2f);
        Assert.True(items[0].panel_next.activeSelf);
        Assert.NotNull(items[0].soal);
        Engine.Run(0.3f);
        Assert.True(items[0].soal == null);
        Assert.True(items[0].mane == null);
        Assert.Contains(Engine.objects, o => o.name == "lev_next" && o.activeSelf);
    }

    [Fact]
    public void J13_reward_only_at_the_farms_end_or_off_the_farm()
    {
        ObscuredPrefs.SetInt("tedad", 1);
        var farm = line_up<q1_m>(1, q => q.name_soal = "mazre")[0];
        Engine.Step();
        drop(farm, target);
        Assert.True(farm.n1.isPlaying);
        Assert.False(farm.mony.activeSelf);
        // Both items start at (-6, -3), so the farm item is removed before the school item is
        // built and pressed there.
        UnityEngine.Object.Destroy(farm.gameObject);
        var school = line_up<q1_m>(1, q => q.name_soal = "madrese")[0];
        Engine.Step();
        drop(school, target);
        Assert.True(school.mony.activeSelf);
        Assert.True(school.tashvigh.isPlaying);
    }

    [Fact]
    public void J14_eggs_question()
    {
        morghsoal.count_ = 2; // as a question left half-way leaves it
        var eggs = line_up<morghsoal>(4, m => m.tedad = 3);
        Engine.Step();
        // After one frame the script is expected to have stored 10 under "tedad", whatever the
        // prefs held.
        Assert.Equal(10, ObscuredPrefs.GetInt("tedad"));
        // The voices are all read from the first item; whichever copy is dropped, the next voice
        // in turn is expected to play.
        var voices = new[] { eggs[0].n1, eggs[0].n2, eggs[0].n3, eggs[0].n4 };
        for (int i = 0; i < 4; i++)
        {
            drop(eggs[i], target);
            Assert.True(voices[i].isPlaying);
            Assert.Equal(i == 3, eggs[0].mony.activeSelf);
        }
        Assert.True(eggs[0].tashvigh.isPlaying);
        Assert.Equal(1, count("gol(Clone)"));
    }

    [Fact]
    public void J15_wool_question()
    {
        q1_pashm.count_ = 2; // as a question left half-way leaves it
        ObscuredPrefs.SetInt("tedad", 4);
        var wool = line_up<q1_pashm>(4, _ => { });
        Engine.Step();
        for (int i = 0; i < 4; i++)
        {
            drop(wool[i], target);
            Assert.Equal(i == 3, wool[0].mony.activeSelf);
        }
        // Unlike J14, the reward shows at the fourth drop but the cheer and the gol clone come
        // later, somewhere before 1.1 s.
        Assert.False(wool[0].tashvigh.isPlaying);
        Assert.Equal(0, count("gol(Clone)"));
        Engine.Run(1.1f);
        Assert.True(wool[0].tashvigh.isPlaying);
        Assert.Equal(1, count("gol(Clone)"));
    }

    [Fact]
    public void J16_farm_house_question()
    {
        mazre_khone.count_ = 1; // as a question left half-way leaves it
        var sheep = line_up<mazre_khone>(3, m => (m.tedad, m.lev_soal, m.count_soal) = (2, "end", "akhar"));
        Engine.Step();
        for (int i = 0; i < 3; i++)
        {
            drop(sheep[i], target);
            Assert.Equal(i == 2, sheep[0].gosfand.activeSelf);
        }
        Assert.True(sheep[0].mony.activeSelf);
        Assert.True(sheep[0].tashvigh.isPlaying);
        // The next panel waits: hidden right after the third drop, shown by 2.2 s.
        Assert.False(sheep[0].panel_next.activeSelf);
        Engine.Run(2.2f);
        Assert.True(sheep[0].panel_next.activeSelf);
    }

    [Fact]
    public void J17_colours()
    {
        coli_kolah_1_11.count_ = 1; // as a question left half-way leaves it
        var colours = line_up<coli_kolah_1_11>(2, c => (c.tedad, c.colors_) = (1, "red"));
        // Only the copy gets "orang"; the first item keeps "red" from the shared setup.
        colours[1].colors_ = "orang";
        Engine.Step();
        drop(colours[0], target);
        Assert.True(colours[0].red_.isPlaying);
        Assert.True(colours[0].animlasl.activeSelf);
        // Under Unity's equality a destroyed script compares equal to null, yet its fields can
        // still be read, as the next lines do on other items.
        Assert.True(colours[0] == null);
        drop(colours[1], target);
        Assert.True(colours[1].orange_.isPlaying);
        Assert.Equal(0, alpha(colours[1].gameObject));
        Engine.Run(2.3f);
        Assert.False(colours[1].soal2 == null);
        Engine.Run(0.2f);
        Assert.True(colours[1].soal2 == null);
        Assert.True(colours[1].mane == null);
    }

    /// <summary>
    /// Moves the pointer onto the zone and back to (0, -3) once per count, a frame each way, with
    /// no press or release, so an earlier press stays held throughout.
    /// </summary>
    static void rub(GameObject zone, int times)
    {
        for (int i = 0; i < times; i++)
        {
            Engine.Move(screen(zone.transform.position));
            Engine.Step();
            Engine.Move(screen(new Vector3(0, -3)));
            Engine.Step();
        }
    }

    [Fact]
    public void J18_cleaning_and_shearing()
    {
        clean_.count_mos = 6; // as a question left half-way leaves it
        var tool = draggable<clean_>();
        (tool.name_, tool.lev_soal) = ("ghachee", "end");
        // These objects are checked through alpha(), which needs a renderer on each.
        foreach (var g in new[] { tool.khalee, tool.khalee_2, tool.khalee_3, tool.brush_ }) g.AddComponent<SpriteRenderer>();
        var wool = add<move_pashm>(on: tool.pashm_mos);
        wool.time_s = 0.5f;
        // The wool's destination is placed well away from the zones at y = 2.
        wool.maghsad.transform.position = new Vector3(0, 4);
        // Zones sit at x = -2, 2 and 6, all at y = 2, each tagged with its own name.
        var zones = new[] { thing("mos", -2, 2, "mos"), thing("mostatil", 2, 2, "mostatil"), thing("circle", 6, 2, "circle") };
        Engine.Step();

        press(tool.transform.position);
        Assert.True(playing(tool.anim_gh, "ghaychee_chedan"));
        // Six rubs leave the first patch at alpha 0.1 with the wool still hidden; two more clear
        // it and show the wool.
        rub(zones[0], 6);
        Assert.Equal(0.1f, alpha(tool.khalee));
        Assert.False(tool.pashm_mos.activeSelf);
        rub(zones[0], 2);
        Assert.Equal(0, alpha(tool.khalee));
        Assert.True(tool.pashm_mos.activeSelf);
        // 0.6 s covers the wool's 0.5 s move, after which its script is destroyed but its fields
        // stay readable.
        Engine.Run(0.6f);
        Assert.True(wool == null);
        Assert.True(wool.n1.isPlaying);
        Assert.True(wool.maghsad.activeSelf);

        // The second zone takes four rubs; the third gives its reward only on the fourth rub, not
        // after three.
        rub(zones[1], 4);
        rub(zones[2], 3);
        Assert.False(tool.mony.activeSelf);
        rub(zones[2], 1);
        Assert.Equal(0, alpha(tool.brush_));
        Assert.True(tool.tashvigh.isPlaying);
        Assert.True(tool.mony.activeSelf);
        Assert.True(tool.pashm_circle.activeSelf);
        Engine.Release();
        Engine.Run(2.4f);
        Assert.True(playing(tool.anim_gh, "ghaychee_idel"));
        Assert.True(tool.soal == null);
    }

    [Fact]
    public void J19_feeding()
    {
        khorak_.count_ = 2; // as a question left half-way leaves it
        var food = draggable<khorak_>();
        // Mouths sit at x = -2, 2 and 6 (i = 0, 1, 2), each tagged and named the same.
        var mouths = new[] { "mos", "mostatil", "circle" }.Select((tag, i) => thing(tag, -2 + 4 * i, 2, tag)).ToArray();
        (food.colis_mos, food.colis_mostatil, food.colis_circle) = (mouths[0], mouths[1], mouths[2]);
        Engine.Step();
        var eating = new[] { food.kh_mos, food.kh_mostatil, food.kh_circle };
        for (int i = 0; i < 3; i++)
        {
            // Held over a mouth, the food feeds nothing, even once a mouth is gone; the release does.
            hold(food, mouths[i].transform.position);
            Assert.False(eating[i].activeSelf);
            Engine.Release();
            Engine.Step();
            Assert.True(eating[i].activeSelf);
            Assert.True(food.ok_.isPlaying);
            // Only the third feeding is expected to start the cheer.
            Assert.Equal(i == 2, food.tashvigh.isPlaying);
            Engine.Run(0.4f);
        }
        Assert.True(food.mony.activeSelf);
        Assert.Equal(1, count("efectgol(Clone)"));
        Engine.Run(2);
        Assert.True(food.soal == null);
    }

    [Fact]
    public void J20_watering()
    {
        var can = draggable<abpash>();
        (can.name_, can.tedad, can.lev_soal) = ("plant", 2, "end");
        var water = add<colisionab>(on: can.gameObject);
        water.name_ = "plant";
        var plant = thing("plant", 2, 2, "plant");
        Engine.Step();
        press(can.transform.position);
        for (int i = 0; i < 3; i++)
        {
            Assert.False(can.mony.activeSelf);
            // Stopping the water before each rub means the following check proves that this rub
            // started it again.
            water.ab_.Stop();
            rub(plant, 1);
            Assert.True(water.ab_.isPlaying);
        }
        Assert.True(can.mony.activeSelf);
        Assert.True(can.tashvigh.isPlaying);
        Assert.Equal(1, count("efecttrue(Clone)"));
        Engine.Release();
        Engine.Run(0.3f);
        // rub leaves the pointer at (0, -3), and 0.3 s after the release the can is expected to
        // rest there, not at its start.
        Assert.Equal(new Vector3(0, -3), can.transform.position);
        Assert.False(can.soal == null);
        Engine.Run(1);
        Assert.True(can.soal == null);
    }

    [Fact]
    public void J21_fishing()
    {
        ObscuredPrefs.SetInt("tedad", 1);
        var hook = thing("hook", 0, 4);
        var spot = collide(add<gholab_>(3, -2));
        (spot.gholab_m, spot.start_.transform.position) = (hook, hook.transform.position);
        var other = copy(spot, -3, -2);
        var fish = add<enabel_mahee>(on: spot.mahee_);
        (fish.gholab_m, fish.start_) = (hook, spot.start_);
        var line = add<hobab_move>();
        (line.start_, line.end_) = (spot.start_, hook);
        Engine.Step();

        tap(spot);
        // The second spot is tapped straight after the first; 2 s later it is expected to stay
        // active while the first is hidden.
        tap(other);
        Engine.Run(2);
        Assert.True(other.gameObject.activeSelf);
        Assert.False(spot.gameObject.activeSelf);
        Assert.True(spot.mahee_.activeSelf);
        Engine.Run(2.1f);
        Assert.Equal(spot.start_.transform.position, hook.transform.position);
        Assert.True(fish == null);
        Assert.Equal(1, enabel_mahee.count_);
        Assert.True(fish.n1.isPlaying);
        Assert.Equal(1, count("efn_1(Clone)"));
        Assert.True(fish.mahee_biroon.activeSelf);
        Assert.True(fish.efn_gol.activeSelf);
        Assert.True(fish.tashvigh.isPlaying);
        // The line is expected to run from the hook's start at (0, 4) to the hook's current
        // position.
        Assert.Equal(new Vector3(0, 4), line.line_.positions[0]);
        Assert.Equal(hook.transform.position, line.line_.positions[1]);
        Engine.Run(3);
        Assert.True(fish.lev_nex == null);
    }

    [Fact]
    public void J22_milking()
    {
        // Though countshir starts at 2, it is expected to equal the bucket number after each tap,
        // 1 and then 2.
        shiradd.countshir = 2; // as the last milking left it
        ObscuredPrefs.SetInt("tedad", 2);
        var udder = collide(add<shiradd>(0, -2));
        udder.shirm.transform.position = new Vector3(0, 0.25f);
        udder.satl_.SetActive(true);
        Engine.Step();
        for (int bucket = 1; bucket <= 2; bucket++)
        {
            for (int i = 0; i < 3; i++)
            {
                press(udder.transform.position);
                // With i = 0, 1, 2 the expected flags alternate: the first and third press match
                // one object, the second press the other.
                Assert.Equal(i % 2 == 0, udder.l.activeSelf);
                Assert.Equal(i % 2 == 1, udder.r.activeSelf);
                Engine.Release();
                Engine.Step();
            }
            // After three presses the y value must match 0.3 to three decimal places.
            Assert.Equal(0.3f, udder.shir.transform.position.y, 3);
            tap(udder);
            Assert.Equal(bucket, shiradd.countshir);
            Assert.True((bucket == 1 ? udder.s1 : udder.s2).isPlaying);
            Assert.True((bucket == 1 ? udder.d1 : udder.d2).activeSelf);
            Assert.Equal(bucket == 2, udder.tashvigh.isPlaying);
            // The bucket stays shown after the first tap and is hidden after the second.
            Assert.Equal(bucket == 1, udder.satl_.activeSelf);
        }
        Assert.Equal(1, count("efn_gol(Clone)"));
        Engine.Run(3);
        Assert.True(udder.lev_ == null);
    }

    [Fact]
    public void J23_balloons()
    {
        var red = collide(add<trakidan>(-2, 0));
        (red.color_, red.tedad_z, red.pedar_) = ("red", 1, red.gameObject);
        red.anim_ = Engine.Prefab(new GameObject("pop"));
        red.anim_.AddComponent<SpriteRenderer>();
        red.anim_.AddComponent<amal_rang>();
        // pedar_ is the balloon's own object, so popping it removes the script along with it.
        add<des_badkonak>(on: red.badkonaks);
        red.badkonaks.SetActive(true);
        var blue = copy(red, 2, 0);
        blue.color_ = "blue";
        Engine.Step();

        tap(red);
        Assert.True(red == null);
        Assert.True(red.red.isPlaying);
        Assert.True(red.tarkidan.isPlaying);
        // Single also proves exactly one pop clone exists, tinted red on both its sprite and its
        // material.
        var pop = Engine.objects.Single(o => o.name == "pop(Clone)");
        Assert.Equal(Color.red, pop.GetComponent<SpriteRenderer>().color);
        Assert.Equal(Color.red, pop.GetComponent<Renderer>().material.color);
        // A tap on the blue balloon straight after the red one leaves it standing; after a second,
        // a tap pops it.
        tap(blue);
        Assert.False(blue == null);
        Engine.Run(1);
        tap(blue);
        Assert.True(blue == null);
        Assert.True(red.blue.isPlaying);
        // Two pops are counted, and the count is back to 0 after another second.
        Assert.Equal(2, trakidan.count_zarb);
        Engine.Run(1);
        Assert.True(red.badkonaks == null);
        Assert.Equal(0, trakidan.count_zarb);
    }

    [Fact]
    public void J24_random_question()
    {
        // Twenty fresh pickers sample the random choice; each round's objects stay in the scene.
        for (int round = 0; round < 20; round++)
        {
            var pick = add<random_soal>();
            (pick.soal, pick.count) = (hiddens(8), 5);
            Engine.Step();
            Assert.Single(pick.soal, o => o.activeSelf);
            // The one shown object must be among the first four of the eight.
            Assert.Contains(pick.soal.Take(4), o => o.activeSelf);
        }
    }
}
