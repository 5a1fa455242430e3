/*
 * Drives the login, SMS-code, purchase-status, offer and discount-code components against
 * GameServer, whose inbox, payments, prices and codes each test sets or reads. Each test adds
 * components through the World helpers and advances frames with Engine.Step or Engine.Run, so that
 * replies can arrive. It then checks UI objects, PlayerPrefs and ObscuredPrefs. logged_in is the
 * shared setup that puts a sent code into the inbox for J2.
 */
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class AccountTests : World
{
    /// <summary>
    /// The full number as stored under "number" and as the inbox key; the form is given the same
    /// number without its leading zero.
    /// </summary>
    const string phone = "09121234567";
    static string device => SystemInfo.deviceUniqueIdentifier;

    /// <summary>
    /// Submits a valid number and steps one frame so the request's reply arrives; afterwards
    /// GameServer.inbox holds the code for phone.
    /// </summary>
    static login logged_in()
    {
        var form = add<login>();
        Engine.Step();
        form.number_.text = "9121234567";
        form.loginuser();
        Engine.Step();
        return form;
    }

    [Fact]
    public void J1_phone_login()
    {
        var form = add<login>();
        Engine.Step();
        form.loginuser();
        Assert.Equal(Fa.faConvert("اطلاعات درست وارد کنید"), form.txtmsg.text);
        Assert.True(form.msg_.isPlaying);
        // Reachability is checked before any request: with the network off, a valid number still
        // gets the connection message.
        Engine.reachability = NetworkReachability.NotReachable;
        form.number_.text = "9121234567";
        form.loginuser();
        Assert.Equal(Fa.faConvert("اینترنت متصل نیست"), form.txtmsg.text);
        Engine.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // The message for "12" appears only after a frame, so it comes from the request's reply;
        // no code is sent and the code panel stays hidden.
        form.number_.text = "12";
        form.loginuser();
        Engine.Step();
        Assert.Equal(Fa.faConvert("دوباره سعی کن"), form.txtmsg.text);
        Assert.False(form.entercod.activeSelf);
        Assert.Empty(GameServer.inbox);

        form.number_.text = "9121234567";
        form.loginuser();
        Engine.Step();
        // The sent code lies in 1000..9998. Sending it resets "numrnd" to 0 and stores the number
        // with its leading zero.
        Assert.InRange(int.Parse(GameServer.inbox[phone]), 1000, 9998);
        Assert.Equal(0, PlayerPrefs.GetInt("numrnd"));
        Assert.Equal(phone, PlayerPrefs.GetString("number"));
        Assert.True(form.entercod.activeSelf);
        Assert.False(form.loading.activeSelf);
        // The code is still in the inbox after 179 seconds and gone by 181, so its lifetime ends
        // between the two.
        Engine.Run(179, 1);
        Assert.NotEmpty(GameServer.inbox);
        Engine.Run(2, 1);
        Assert.Empty(GameServer.inbox);
    }

    [Fact]
    public void J2_sms_code()
    {
        // Logging in first is what puts the real code into the inbox.
        logged_in();
        var form = add<login_cod>();
        form.lev = "lev";
        // Neither a wrong code nor one the player stored for himself opens the game.
        PlayerPrefs.SetInt("numrnd", 1111);
        foreach (var wrong in new[] { "1", "1111" })
        {
            form.cod.text = wrong;
            form.logincod();
            Engine.Step();
            Assert.Equal("", Engine.scene_name);
        }
        // Only the code the server sent loads the scene named in lev.
        form.cod.text = GameServer.inbox[phone];
        form.logincod();
        Engine.Step();
        Assert.Equal("lev", Engine.scene_name);
    }

    [Fact]
    public void J3_purchase_status()
    {
        PlayerPrefs.SetString("number", phone);
        // Before any payment, the check stores "keha" and leaves "mareteshpish" empty, and
        // btn_g[1] stays shown.
        add<chekret>().mahsool = "boobi";
        var buttons = add<chek_ret>();
        foreach (var b in buttons.btn_g) b.SetActive(true);
        Engine.Run(0.1f);
        Assert.Equal("keha", ObscuredPrefs.GetString("loginpish"));
        Assert.Equal("", ObscuredPrefs.GetString("mareteshpish"));
        Assert.True(buttons.btn_g[1].activeSelf);
        Assert.False(buttons.btn_b[1].activeSelf);

        GameServer.RecordPayment("boobi", phone, device);
        // A fresh check is added to re-query after the payment, and it updates the same buttons
        // object: btn_g[1] is hidden and btn_b[1] shown.
        var again = add<chekret>();
        again.mahsool = "boobi";
        Engine.Run(0.1f);
        Assert.Equal("kehareteshpish", ObscuredPrefs.GetString("mareteshpish"));
        Assert.False(buttons.btn_g[1].activeSelf);
        Assert.True(buttons.btn_b[1].activeSelf);
        again.copycod();
        Assert.Equal(device, GUIUtility.systemCopyBuffer);
    }

    /// <summary>
    /// Adds an offer check for product and gives its request 0.1 s to answer.
    /// </summary>
    static chektakhfif offer(string product)
    {
        var shop = add<chektakhfif>();
        shop.mahsool = product;
        Engine.Run(0.1f);
        return shop;
    }

    [Fact]
    public void J4_offer_and_payment()
    {
        PlayerPrefs.SetString("number", phone);
        GameServer.Sell("boobi", 50000);
        Assert.False(offer("other").paneltkhfif.activeSelf);
        var shop = offer("boobi");
        Assert.True(shop.paneltkhfif.activeSelf);
        Assert.Equal("50000", shop.amount.text);
        Assert.True(shop.btnpay.activeSelf);
        Assert.False(shop.gtakhfif[0].activeSelf);
        Assert.Equal(50000, chektakhfif.amounsend);

        shop.paymahsool();
        // The request carries product, number, an empty field and the device id, separated by
        // semicolons.
        Assert.Equal($"https://www.game-studio.example/request.php?information=boobi;{phone};;{device}", Engine.opened_url);
        Engine.Focus(true);
        Engine.Step();
        // A return to the app without a recorded payment shows nothing the first time and
        // sucsess[2] the second time.
        Assert.False(shop.sucsess[2].activeSelf);
        shop.paymahsool();
        Engine.Focus(true);
        Engine.Step();
        Assert.True(shop.sucsess[2].activeSelf);
        GameServer.RecordPayment("boobi", phone, device);
        // sucsess[1] is switched on so the test can see a paid return hide it.
        shop.sucsess[1].SetActive(true);
        Engine.Focus(true);
        Engine.Step();
        Assert.True(shop.sucsess[0].activeSelf);
        Assert.False(shop.sucsess[1].activeSelf);
        Assert.Equal("kehareteshpish", ObscuredPrefs.GetString("mareteshpish"));

        GameServer.Sell("boobi", 50000, 40000, "bahar", "تخفیف بهاره");
        var sale = offer("boobi");
        Assert.True(sale.gtakhfif[2].activeSelf);
        Assert.Equal("40000", sale.amountnew.text);
        Assert.Equal(Fa.faConvert("تخفیف بهاره"), sale.descript.text);
        Assert.Equal(40000, chektakhfif.amounsend);
    }

    [Fact]
    public void J5_discount_code()
    {
        // The discount form prices from this static value, so it is set here; 20 percent of 50000
        // gives the 40000 in the first message.
        chektakhfif.amounsend = 50000;
        GameServer.AddCode("bahar", 5, 20);
        GameServer.AddCode("hadiye", 2, 100);
        var form = add<regtakh>();
        string answer(string code)
        {
            // The text is cleared first, so an empty answer proves the form wrote nothing.
            form.showtakhfif.text = "";
            form.codtakh.text = code;
            form.sendtakhfif();
            Engine.Step();
            return form.showtakhfif.text;
        }
        Assert.Equal(Fa.faConvert("تخفیف20درصدقیمت نهایی  40000تومان"), answer("bahar"));
        Assert.Equal(Fa.faConvert("کد تخفیف موجود نیست"), answer("nist"));
        Assert.Equal("", answer(""));
        Assert.Equal("", ObscuredPrefs.GetString("mareteshpish"));

        foreach (var s in form.sucses) s.SetActive(true);
        // A 100 percent code completes the purchase, unlocks "mareteshpish" and uses one of the
        // code's two uses.
        Assert.Equal(Fa.faConvert("خرید انجام شد کل مراحل باز است"), answer("hadiye"));
        Assert.False(form.sucses[2].activeSelf);
        Assert.Equal("kehareteshpish", ObscuredPrefs.GetString("mareteshpish"));
        Assert.Equal(1, GameServer.UsesLeft("hadiye"));
    }
}
