using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class QuestionTests : World
{
    // Three q1_m items on the farm, their target b1 tagged "sheep", "tedad" 3 as random_want stores it.
    static q1_m[] counting(string name_soal, string lev_soal)
    {
        ObscuredPrefs.SetInt("tedad", 3);
        var first = collide(add<q1_m>(-6, -3));
        add<dragdrop_>(on: first.gameObject);
        first.gameObject.AddComponent<SpriteRenderer>();
        first.name_soal = name_soal;
        first.lev_soal = lev_soal;
        first.count_soal = "akhar";
        first.name_ = "sheep";
        first.b1 = thing("b1", 4, 0, "sheep");
        first.soal.SetActive(true);
        add<destroy_>(on: first.soal);
        return new[] { first, copy(first, -4, -3), copy(first, -2, -3) };
    }

    [Fact]
    public void J13_counting_question()
    {
        var items = counting("mazre", "end");
        Engine.Step();
        var target = items[0].b1.transform.position;

        // Held on the target, nothing counts; only the release does.
        Engine.Press(screen(items[0].transform.position));
        Engine.Step();
        Engine.Move(screen(target));
        Engine.Run(0.5f);
        Assert.False(items[0].n1.isPlaying);
        Assert.Equal(0, q1_m.count_);
        Engine.Release();
        Engine.Step();
        Assert.True(items[0].n1.isPlaying);
        Assert.Equal(1, count("efn_1(Clone)"));
        Assert.True(items[0].animlasl.activeSelf);

        drop(items[1], target);
        Assert.True(items[0].n2.isPlaying);
        Assert.False(items[0].mony.activeSelf);
        drop(items[2], target);
        Assert.True(items[0].n3.isPlaying);
        Assert.Equal(0, items[2].GetComponent<Renderer>().material.color.a);
        Assert.True(items[0].tashvigh.isPlaying);
        Assert.True(items[0].mony.activeSelf);
        Assert.Equal(1, count("gol(Clone)"));

        Engine.Run(2.2f);
        Assert.True(items[0].panel_next.activeSelf);
        Assert.NotNull(items[0].soal);
        Engine.Run(0.3f);
        Assert.True(items[0].soal == null);
        Assert.True(items[0].mane == null);
        Assert.Contains(Engine.objects, o => o.name == "lev_next" && o.activeSelf);
    }
}
