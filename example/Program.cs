// The game's start here: the host builds one scene of the game, the counting question on the farm
// (q1_m), and plays it as a child would, dragging each item onto the target with the mouse.
using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

static class Program
{
    static GameObject made(string name, float x = 0, float y = 0, bool shown = true)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y);
        go.SetActive(shown);
        return go;
    }

    static AudioSource voice(string name, float seconds)
    {
        var sound = made(name).AddComponent<AudioSource>();
        sound.clip = new AudioClip(seconds);
        return sound;
    }

    static void Main()
    {
        var camera = made("Main Camera", 0, 0);
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();

        // The quantity asked for, stored as random_want stores it.
        ObscuredPrefs.SetInt("tedad", 3);

        var target = made("b1", 4, 0);
        target.tag = "sheep";
        target.AddComponent<BoxCollider2D>();
        var numbers = new[] { voice("one", 1), voice("two", 1), voice("three", 1), voice("four", 1) };
        var ok = voice("ok", 0.5f);
        var praise = voice("praise", 2);
        var drop_sound = voice("drop", 0.3f);
        var soal = made("soal");
        var mane = made("mane");
        var mony = made("mony", 0, 4, false);
        var panel_next = made("panel_next", 0, 0, false);
        var gol = made("gol", 0, 0, false);
        var effect = made("effect", 0, 0, false);
        var number_place = made("number place", 0, 3);
        var shown_numbers = new[] { made("1", 0, 0, false), made("2", 0, 0, false), made("3", 0, 0, false) };

        var items = new q1_m[3];
        for (int i = 0; i < items.Length; i++)
        {
            var go = made("item" + (i + 1), -6 + 2 * i, -3);
            go.AddComponent<BoxCollider2D>();
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<dragdrop_>().sound_drop = drop_sound;
            var item = items[i] = go.AddComponent<q1_m>();
            item.name_soal = "mazre";
            item.lev_soal = "end";
            item.count_soal = "akhar";
            item.name_ = "sheep";
            item.b1 = target;
            item.soal = soal;
            item.mane = mane;
            item.ok_ = ok;
            (item.n1, item.n2, item.n3, item.n4) = (numbers[0], numbers[1], numbers[2], numbers[3]);
            item.tashvigh = praise;
            item.animlasl = made("sheep in the pen", 4, 2, false);
            item.khalee = made("empty pen", 4, 2);
            item.efecttrue = effect;
            item.gol = gol;
            (item.efn_1, item.efn_2, item.efn_3) = (shown_numbers[0], shown_numbers[1], shown_numbers[2]);
            item.posatino_efnum = number_place;
            item.mony = mony;
            item.panel_next = panel_next;
        }
        Engine.Step();
        Console.WriteLine("The farm asks for 3 sheep.");

        foreach (var item in items)
        {
            string name = item.name;
            var point = Camera.main.WorldToScreenPoint(item.transform.position);
            Engine.Press(point);
            Engine.Step();
            Engine.Move(Camera.main.WorldToScreenPoint(target.transform.position));
            Engine.Run(0.2f);
            Engine.Release();
            Engine.Step();
            var spoken = numbers.FirstOrDefault(n => n.isPlaying);
            var shown = Engine.objects.Where(o => o.name.Length == 8 && o.name.EndsWith("(Clone)")).Select(o => o.name[0]);
            Console.WriteLine($"{name} dropped on the pen: heard \"{spoken?.name}\", numbers shown: {string.Join(" ", shown)}");
            Engine.Run(0.5f);
        }

        Console.WriteLine($"Praise plays: {praise.isPlaying}; gol shown: {Engine.objects.Any(o => o.name == "gol(Clone)")}; coin shown: {mony.activeSelf}");
        Engine.Run(2.5f);
        Console.WriteLine($"The question ends: soal removed: {soal == null}; mane removed: {mane == null}; next panel shown: {panel_next.activeSelf}");
    }
}
