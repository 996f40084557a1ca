/*
 * Drives the recharge payment flow end to end against a game server of each test's own and checks
 * what the player sees. Each test sets the server address first, with Play.Server or an
 * environment variable, and only then starts the game with Play.Home. Each test opens the pay box
 * with two clicks, then advances engine time and reads the console output the game writes. It
 * counts the periodic checkGoldPayOver lines and checks the box, the gold and the messages after
 * each step.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PayTests
{
    /// <summary>Opens the pay box as the player does: the recharge panel, then its pay button.</summary>
    private static string OpenPayBox()
    {
        // Output captures the whole sequence, so the create_order line written while the order is
        // made reaches the caller.
        return Play.Output(() =>
        {
            Play.Do("click rechargeBtn");
            Play.Do("click payBtn");
            Engine.Frame();
        });
    }

    /// <summary>
    /// Counts only lines that begin with the check prefix; for example, two such lines give 2, and
    /// a line with a leading space gives none.
    /// </summary>
    private static int Checks(string output) => output.Split('\n').Count(l => l.StartsWith("GameServer checkGoldPayOver"));

    [Fact]
    public void ThePayBoxShowsTheOrderAsksEachSecondAndHandsItToThePayAppTillCancelled()
    {
        using var server = Play.Server();
        Play.Home();

        Assert.Contains("GameServer create_order", OpenPayBox());
        Assert.True(Play.Find("AliWxPayBox").activeSelf);
        Assert.Equal("6", Play.Text("goldNumText"));
        Assert.True(Play.Find("aliBox").activeSelf);
        Assert.True(Play.Find("wxBox").activeSelf);
        string waiting = Play.Output(() => Engine.Seconds(3f));
        // With a check about once a second, three seconds hold three ticks, or four when ticks
        // fall at both ends of the window.
        Assert.InRange(Checks(waiting), 3, 4);
        Assert.Contains("\"code\":1,\"errormsg\":\"Not paid yet.\"", waiting);
        Assert.True(Play.Find("AliWxPayBox").activeSelf);

        string paying = Play.Output(() =>
        {
            Play.Do("click wxPayBtn");
            Engine.Frame();
            Play.Do("click aliPayBtn");
            Engine.Frame();
        });
        // SO00000001 is the order that both payloads carry, so the two apps receive the same
        // order.
        Assert.Contains("UnityPlayerActivity.wxPay(1900000001_wxSO00000001_Sign=WXPay_", paying);
        Assert.Contains("UnityPlayerActivity.alipay(app_id=com.security.game&out_trade_no=SO00000001&sign=", paying);
        Assert.Contains("&total_amount=6)", paying);

        Play.Do("click payCancelBtn");
        Assert.False(Play.Find("AliWxPayBox").activeSelf);
        // After cancelling, three seconds pass with no check at all and no gold is added.
        Assert.Equal(0, Checks(Play.Output(() => Engine.Seconds(3f))));
        Assert.Equal(0, DBManager.instance.GetGold());
    }

    [Fact]
    public void APaidOrderClosesTheBoxAtTheNextCheckAndAddsItsGoldOnce()
    {
        using var server = Play.Server();
        Play.Home();
        OpenPayBox();
        // The order is marked paid halfway between checks, so the next one-second wait spans a
        // check.
        Engine.Seconds(1.5f);

        server.SetOrderPaid("SO00000001");
        Engine.Seconds(1f);
        Assert.False(Play.Find("AliWxPayBox").activeSelf);
        Assert.Equal("Paid! The gold is yours.", Play.Text("shineMes"));
        Assert.Equal(6, DBManager.instance.GetGold());
        Assert.Equal("6", Play.Text("goldNum"));
        // A second award check and three more seconds leave the gold at 6, so the order pays only
        // once.
        AwardToWaitTake.instance.CheckHasNewPayOrAward();
        Engine.Seconds(3f);
        Assert.Equal(6, DBManager.instance.GetGold());
    }

    [Theory]
    [InlineData("wxPayBtn")]
    [InlineData("aliPayBtn")]
    public void AnOrderAnswerWithoutItsFieldsShowsTheOrderErrorAndStopsAsking(string button)
    {
        using var server = Play.Server();
        Play.Home();
        OpenPayBox();
        // The server knows the order for the account that made it alone.
        Net.Instance.UpdatePlayerIdTo(10001);

        string output = Play.Output(() =>
        {
            // Both buttons must take the same path: the error text, no call into the payment app,
            // and no further checks.
            Play.Do("click " + button);
            Engine.Frame();
        });
        Assert.Equal("The order failed, please try again later.", Play.Text("shineMes"));
        Assert.DoesNotContain("UnityPlayerActivity", output);
        Assert.Equal(0, Checks(Play.Output(() => Engine.Seconds(3f))));
    }

    [Fact]
    public void WithoutTheServerThePayButtonShowsTheOrderErrorAndNoBox()
    {
        // No server is started here, so the order request goes to a loopback port with no game
        // server behind it.
        Environment.SetEnvironmentVariable("SECURITY_SERVER", "http://127.0.0.1:9/");
        Play.Home();

        OpenPayBox();
        Assert.Equal("The order failed, please try again later.", Play.Text("shineMes"));
        Assert.False(Play.Find("AliWxPayBox").activeSelf);
    }

    [Theory]
    [InlineData("ali", true, false)]
    [InlineData("wx", false, true)]
    [InlineData("any", true, true)]
    public void TheBoxShowsTheWaysToPayThatTheOrderSupports(string supportPay, bool ali, bool wx)
    {
        // The seeded supportPay value picks the boxes: "ali" shows only aliBox, "wx" shows only
        // wxBox, and "any" shows both.
        using var server = Play.Server("{\"supportPay\": \"" + supportPay + "\"}");
        Play.Home();

        OpenPayBox();
        Assert.Equal(ali, Play.Find("aliBox").activeSelf);
        Assert.Equal(wx, Play.Find("wxBox").activeSelf);
    }
}
