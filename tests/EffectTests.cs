/*
 * Checks display and effect components frame by frame: text shaping, animals that answer taps with
 * voice and animation, and timed movers, faders, rotators, blinking and dragging. Each test sets
 * public fields, advances the Engine clock, then asserts positions, angles, colours, playing
 * states and which objects still exist.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectTests : World
{
    [Fact]
    public void J25_persian_text()
    {
        var text = add<Text>();
        text.text = "سلام";
        // mefarsi rewrites the Text's own string in place within one frame.
        add<mefarsi>(on: text.gameObject);
        Engine.Step();
        Assert.Equal("ﻡﻼﺳ", text.text);
    }

    [Fact]
    public void J26_animals_voices()
    {
        var body = new GameObject("cow");
        body.AddComponent<Animator>();
        var cow = collide(add<speaking_animals>(0, 0, body));
        (cow.idel, cow.speaking) = ("idel", "speaking");
        Engine.Step();
        Assert.True(playing(cow.anim, "idel"));
        // A tap starts both the voice and the speaking animation.
        tap(cow);
        Assert.True(cow.speak.isPlaying);
        Assert.True(playing(cow.anim, "speaking"));
        Engine.Run(0.5f);
        // One second after the first tap, with a second tap between, the voice has stopped and the
        // idle animation is back.
        tap(cow);
        Engine.Run(0.5f);
        Assert.False(cow.speak.isPlaying);
        Assert.True(playing(cow.anim, "idel"));
        tap(cow);
        // While tashvigh plays, a tap leaves the voice silent.
        cow.tashvigh.Play();
        Engine.Step();
        Assert.False(cow.speak.isPlaying);

        var talker = add<speak_anim_b>();
        talker.speak_ = "speak";
        talker.speak_audio.Play();
        var happy = add<script_animtashvigh>();
        happy.boobee.transform.position = new Vector3(1, 1);
        happy.tashvigh.Play();
        var mover = add<anim_move>();
        mover.animation_ = "walk";
        var eating = add<sound_eating>();
        // The eating sound is started by enabling the object, so the object is disabled first and
        // re-enabled two frames later.
        eating.gameObject.SetActive(false);
        Engine.Step();
        mover.anim.Play("idel");
        Assert.False(eating.eating.isPlaying);
        eating.gameObject.SetActive(true);
        Engine.Step();
        Assert.True(playing(talker.anim, "speak"));
        Assert.True(playing(happy.boobee, "boobihapy"));
        Assert.Equal(new Vector3(1, 1), happy.boobee.transform.position);
        Assert.True(playing(mover.anim, "walk"));
        Assert.True(eating.eating.isPlaying);
    }

    [Fact]
    public void J27_effects()
    {
        var number = add<animat_number>();
        number.gameObject.AddComponent<SpriteRenderer>();
        var start = add<animation_start>(-2, 0);
        (start.time_s, start.maghsad.transform.position) = (0.5f, new Vector3(2, 0));
        start.maghsad.SetActive(true);
        var star = add<move_star>(-2, 1);
        (star.time_s, star.maghsad.transform.position) = (0.5f, new Vector3(2, 1));
        var eye = add<cheshmak_>();
        eye.chesh_.SetActive(true);
        var box = add<box_colidr>();
        box.bx.size = new Vector2(0.5f, 2);
        var turn = add<rotation_obj>();
        turn.a = 90;
        var reel = add<anim_rotat>();
        reel.a = 90;
        var sun = add<sun_light>();
        sun.time_ = 1;
        var drag = collide(add<dragdrop_>(-5, -3));

        // Ten frames raise the number to y 1 and its alpha to 0.9, and the box collider's width is
        // 1, then 0.5 after 0.2 s more.
        Engine.Run(10 / 60f);
        Assert.Equal(1, number.transform.position.y, 3);
        Assert.Equal(0.9f, number.GetComponent<Renderer>().material.color.a, 3);
        Assert.Equal(1, number.GetComponent<Renderer>().material.color.r); // fades in its own colour
        Assert.True(start.anim.isPlaying);
        Assert.Equal(1, box.bx.size.x);
        Engine.Run(0.2f);
        Assert.Equal(0.5f, box.bx.size.x);
        reel.gholab_g.Play();
        Engine.Run(0.5f);
        // After the 0.5 s moves, animation_start hides itself and its target, while move_star
        // hides itself and shows its target.
        Assert.False(start.gameObject.activeSelf || start.maghsad.activeSelf);
        Assert.False(star.gameObject.activeSelf);
        Assert.True(star.maghsad.activeSelf);
        // gholab_g turns the reel at 90 degrees per second backwards (-45 after 0.5 s), and
        // gholab_b turns it forwards (-45 plus 22.5 after 0.25 s).
        Assert.Equal(-45, reel.transform.eulerAngles.z, 1);
        reel.gholab_g.Stop();
        reel.gholab_b.Play();
        Engine.Run(0.25f);
        Assert.Equal(-22.5f, reel.transform.eulerAngles.z, 1);
        // At about 1.12 s the blink is off and the number still exists; by about 2.07 s the blink
        // is on again and the number is destroyed.
        Assert.False(eye.chesh_.activeSelf);
        Assert.Equal(1, count("animat_number"));
        Engine.Run(0.95f);
        Assert.True(eye.chesh_.activeSelf);
        Assert.Equal(0, count("animat_number"));
        Assert.Equal(90 * Engine.time, turn.transform.eulerAngles.z, 1);
        Assert.True(sun == null);

        // Pressing plays the drop sound, and the dragged object then follows the pointer to world
        // position (1, 2).
        press(drag.transform.position);
        Assert.True(drag.sound_drop.isPlaying);
        Engine.Move(screen(new Vector3(1, 2)));
        Engine.Step();
        Assert.Equal(new Vector3(1, 2), drag.transform.position);
    }
}
