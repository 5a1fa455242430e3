/*
 * Covers menus, buttons, level navigation, coins and help hints. Components are added and
 * configured, or private fields are set through World.set, and their public handlers are called as
 * a button would call them. The tests then advance the Engine clock and assert visibility, stored
 * prefs, Engine.opened_url, the loaded scene name and positions. Timing checks bracket each delay
 * between two Run calls.
 */
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : World
{
    [Fact]
    public void J6_character_select()
    {
        var select = add<select_char>();
        select.boobee.SetActive(true);
        select.lev = "lev";
        // Two presses keep boobee shown and the third switches to boayr; selecting stores that
        // name under "charechter" and loads lev.
        select.rightbtn();
        select.rightbtn();
        Assert.True(select.boobee.activeSelf);
        select.rightbtn();
        Assert.False(select.boobee.activeSelf);
        Assert.True(select.boayr.activeSelf);
        select.selectbtn();
        Engine.Step();
        Assert.Equal("boayr", PlayerPrefs.GetString("charechter"));
        Assert.Equal("lev", Engine.scene_name);
    }

    [Fact]
    public void J7_menus_links_and_exit()
    {
        var menu = add<en_menu>();
        menu.menu = hiddens(3);
        // Opening shows every menu object and plays the click; closing hides them all.
        menu.enabelmenu();
        Assert.All(menu.menu, o => Assert.True(o.activeSelf));
        Assert.True(menu.click_.isPlaying);
        menu.dismenu();
        Assert.All(menu.menu, o => Assert.False(o.activeSelf));

        var like = add<menu_en_dis>(0, -4);
        like.btnlike.transform.position = new Vector3(0, -4);
        like.likemaghsad.transform.position = new Vector3(3, -4);
        // The button hides itself, shows back and like, and slides like to its target within 0.55
        // s; disbtn slides it back.
        like.enablbtn();
        Assert.False(like.gameObject.activeSelf);
        Assert.True(like.btnback.activeSelf && like.btnlike.activeSelf);
        Engine.Run(0.55f);
        Assert.Equal(new Vector3(3, -4), like.btnlike.transform.position);
        like.disbtn();
        Engine.Run(0.55f);
        Assert.Equal(new Vector3(0, -4), like.btnlike.transform.position);
        var forward = add<menu_en_dis>();
        forward.enabel_btnforward();
        Assert.True(forward.btnforwar.activeSelf);
        Assert.False(forward.gameObject.activeSelf);

        var links = add<insta_tel>();
        (links.insta, links.tel) = ("https://instagram.example/farm", "https://t.example/farm");
        links.loadinsta();
        Assert.Equal(links.insta, Engine.opened_url);
        links.loadtel();
        Assert.Equal(links.tel, Engine.opened_url);
        var rate = add<nazarat>();
        rate.url_ = "market://farm";
        rate.Rate();
        Assert.Equal("market://farm", Engine.opened_url);

        var exit = add<Exit_ap>();
        exit.exit_app();
        Assert.True(exit.click_.isPlaying);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void J8_level_buttons_and_list()
    {
        var list = add<scrolrectscript>();
        list.scrolrect.horizontalNormalizedPosition = 0.5f;
        var down = add<scrolmove>();
        // World.set writes the private fields by name: down scrolls left, up keeps the default
        // direction.
        World.set(down, "scrolrectscript", list);
        World.set(down, "isdownbuton", true);
        var up = add<scrolmove>();
        World.set(up, "scrolrectscript", list);
        press(new Vector3(0, 0));
        // Holding down for ten frames moves the list from 0.5 to 0.4 and shows both arrows; after
        // release it stays put.
        down.presed();
        Engine.Run(10 / 60f);
        Assert.Equal(0.4f, list.scrolrect.horizontalNormalizedPosition, 3);
        Assert.True(list.btnr.activeSelf && list.btnl.activeSelf);
        Engine.Release();
        Engine.Run(0.5f);
        Assert.Equal(0.4f, list.scrolrect.horizontalNormalizedPosition, 3);
        press(new Vector3(0, 0));
        up.presed();
        // Holding up past the end hides the right arrow, and at -0.1 only the right arrow shows,
        // after one frame.
        Engine.Run(65 / 60f);
        Assert.True(list.scrolrect.horizontalNormalizedPosition > 1);
        Assert.True(list.btnl.activeSelf);
        Assert.False(list.btnr.activeSelf);
        list.scrolrect.horizontalNormalizedPosition = -0.1f;
        Engine.Release();
        Engine.Step();
        Assert.True(list.btnr.activeSelf);
        Assert.False(list.btnl.activeSelf);

        var next = add<lev_next>();
        next.lev = "lev";
        next.start_lev();
        Assert.True(next.klick_.isPlaying);
        Engine.Step();
        Assert.Equal("lev", Engine.scene_name);
        var timed = add<lev_next_start>();
        (timed.lev, timed.time_) = ("lev2", 1);
        // Time spent disabled does not count: the countdown starts on re-enabling and ends between
        // 0.95 and 1.05 s.
        timed.gameObject.SetActive(false);
        Engine.Run(2);
        timed.gameObject.SetActive(true);
        Engine.Run(0.95f);
        Assert.Equal("lev", Engine.scene_name);
        Engine.Run(0.1f);
        Assert.Equal("lev2", Engine.scene_name);
        // back_pos loads its scene on the first frame.
        add<back_pos>().lev = "lev3";
        Engine.Step();
        Assert.Equal("lev3", Engine.scene_name);
    }

    [Fact]
    public void J9_coins()
    {
        var first = add<pil_script>();
        first.pil_txt.text = "5";
        Engine.Step();
        Assert.Equal(5, PlayerPrefs.GetInt("pil"));
        // A second coin display does not overwrite the stored count: it shows the stored 5 instead
        // of its own 7.
        var again = add<pil_script>();
        again.pil_txt.text = "7";
        Engine.Step();
        Assert.Equal(5, PlayerPrefs.GetInt("pil"));
        Assert.Equal("5", again.pil_txt.text);

        var coin = add<anim_mony>(-3, 0);
        (coin.maghsad.transform.position, coin.time_s) = (new Vector3(3, 3), 1);
        coin.gameObject.SetActive(false);
        Engine.Step();
        coin.gameObject.SetActive(true);
        // After enabling, the coin waits at least 0.25 s, reaches its target by 1.45 s without
        // paying, and by 2.05 s is destroyed and adds one coin.
        Engine.Run(0.25f);
        Assert.Equal(new Vector3(-3, 0), coin.transform.position);
        Engine.Run(1.2f);
        Assert.Equal(new Vector3(3, 3), coin.transform.position);
        Assert.Equal(5, PlayerPrefs.GetInt("pil"));
        Engine.Run(0.6f);
        Assert.True(coin == null);
        Assert.Equal(6, PlayerPrefs.GetInt("pil"));
        Assert.True(coin.sucsess_.isPlaying);
        // Paying spawns one effect and updates the first display to 6.
        Assert.Equal(1, count("efecttrue(Clone)"));
        Assert.Equal("6", first.pil_txt.text);

        var spin = add<rotat_coin>();
        // 90 degrees per second turns the coin to -90 on y after one second.
        spin.speed_ = 90;
        Engine.Run(1);
        Assert.Equal(-90, spin.transform.eulerAngles.y, 1);
    }

    [Fact]
    public void J10_help_hints()
    {
        // Helper that adds a hint with all objects on, steps a frame and checks whether hint one
        // stays shown.
        hellp_game help(bool shown)
        {
            var h = add<hellp_game>();
            h.name_hellp = "farm_help";
            foreach (var o in h.hellp_) o.SetActive(true);
            Engine.Step();
            Assert.Equal(shown, h.hellp_[1].activeSelf);
            return h;
        }
        // The first showing stores "1" under the hint's name, so a second one hides it.
        help(true);
        Assert.Equal("1", ObscuredPrefs.GetString("farm_help"));
        help(false);

        var panel = add<dis_disg>();
        foreach (var o in panel.hellp_) o.SetActive(true);
        Engine.Step();
        // Disabling the panel hides hint one.
        panel.gameObject.SetActive(false);
        Assert.False(panel.hellp_[1].activeSelf);
        var finger = collide(add<dis_angosht>(3, 3));
        finger.angosht.SetActive(true);
        // A tap destroys the finger pointer.
        tap(finger);
        Assert.True(finger.angosht == null);

        var hand = add<anim_hellp>(-2, 0);
        (hand.time_s, hand.maghsad.transform.position) = (0.5f, new Vector3(2, 0));
        bool reached = false, again = false;
        // Sixty frames at 0.5 s per trip are enough to see the hand reach its target and come back
        // to the start, staying between -2 and 2.
        for (int i = 0; i < 60; i++)
        {
            Engine.Step();
            reached |= hand.transform.position == hand.maghsad.transform.position;
            again |= reached && hand.transform.position == new Vector3(-2, 0);
        }
        Assert.True(again);
        Assert.InRange(hand.transform.position.x, -2, 2);
    }
}
