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
        add<mefarsi>(on: text.gameObject);
        Engine.Step();
        Assert.Equal("ﻡﻼﺳ", text.text);
    }
}
