/*
 * Runs the single Adunion4Unity instance against the stubbed SDKs and checks its effects by
 * capturing standard output or by counting callback runs. All the tests share that instance and
 * the static stub state. The tests that change the ad-free flag, the resolution flag or the paid
 * flag therefore set them back afterwards. Output swaps Console.Out for a StringWriter while an
 * action runs, and Touched puts one began touch into Input.touches for a single hit check.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Adunion4UnityTests
{
    readonly Adunion4Unity ad = Adunion4Unity.Instance;

    static string Output(Action action)
    {
        // The real writer is kept so that finally can restore it even if the action throws;
        // otherwise later tests would write into a dead StringWriter.
        TextWriter stdout = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try { action(); } finally { Console.SetOut(stdout); }
        return writer.ToString();
    }

    [Fact]
    public void StartAddsTheCallbackObjectsByName()
    {
        // UnitySendMessage finds its receivers by these names, so SDK results reach the callback
        // objects only if the names match.
        Assert.Same(GameObject.Find("AdVedioCallBack"), AdVedioCallBack.Instance.gameObject);
        Assert.Same(GameObject.Find("PayCallback"), AdPayCallback.Instance.gameObject);
    }

    [Fact]
    public void BannerShowsAtAPositionThenCloses()
    {
        Assert.Contains("AcadeAnkle showBannerAd(top)", Output(() => ad.ShowBanner("top")));
        Assert.Contains("AcadeAnkle closeBannerAd()", Output(ad.CloseBanner));
    }

    [Fact]
    public void FullScreenAdIsNotShownOnceAdsAreFree()
    {
        Assert.Contains("AcadeAnkle showFullAd(level)", Output(() => ad.ShowFullScreenAd("level")));
        ad.SetAdFree();
        Assert.DoesNotContain("showFullAd", Output(() => ad.ShowFullScreenAd("level")));
        // The flag is set back through the same PlayerPrefs key, because that in-memory store is
        // shared with the other tests.
        PlayerPrefs.SetInt("IS_ADS_FREE", 0);
    }

    [Fact]
    public void WatchedVideoRunsTheCallbackOnce()
    {
        int runs = 0;
        AdVedioCallBack.Instance.SetCallback(() => runs++);
        ad.ShowVideoAd("coin");
        // The stub reports both videos as watched, yet the count stays at 1, so the callback is
        // dropped after it runs.
        ad.ShowVideoAd("coin");
        Assert.Equal(1, runs);
        // This is true because the stub answers with whether init has run.
        Assert.True(ad.IsVideoReadyPlay());
    }

    [Fact]
    public void VideoResultOtherThanWatchedRunsNoCallback()
    {
        int runs = 0;
        AdVedioCallBack.Instance.SetCallback(() => runs++);
        AdVedioCallBack.Instance.handleResult("");
        // Only "1" counts as watched, so neither an empty result nor "0" runs the callback.
        AdVedioCallBack.Instance.handleResult("0");
        Assert.Equal(0, runs);
    }

    static bool Touched(Adunion4Unity ad, float x, float y)
    {
        Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) });
        try { return ad.CheckInVideoIconArea(); } finally { Input.touches.Clear(); }
    }

    [Fact]
    public void TouchIsInTheShownVideoIconArea()
    {
        ad.ShowVideoIcon("icon", "left", 100, 100, 50, 50, false);
        Assert.True(Touched(ad, 120, 120));
        // The point 98,98 lies just outside the icon, which spans 100 to 150 on each axis.
        Assert.False(Touched(ad, 98, 98));
        MenuSceneMainControl.isScreenResSetted = true;
        MenuSceneMainControl.screenResSetType = 1;
        // The same touch now counts as inside, so the resolution statics change how touches are
        // checked.
        Assert.True(Touched(ad, 98, 98));
        MenuSceneMainControl.isScreenResSetted = false;
        ad.HiddenVideoIcon();
        Assert.False(Touched(ad, 120, 120));
    }

    [Fact]
    public void ShareExitToastAlertAndCloseWindowReachTheSdk()
    {
        string output = Output(() =>
        {
            ad.FbShare();
            ad.ExitGame();
            ad.ShowToast("hi");
            ad.Toast("hey");
            ad.CloseWindow();
        });
        Assert.Contains("AcadeAnkle shareFb()", output);
        Assert.Contains("AcadeAnkle showExitDialog(Are you sure exit game?)", output);
        Assert.Contains("AcadeAnkle toast(hi)", output);
        Assert.Contains("AcadeAnkle showAlertDialog(hey)", output);
        Assert.Contains("GameApi removePage()", output);
    }

    [Fact]
    public void OnlyAPaidChargeHandsItsTextToTheCallbackOnce()
    {
        string got = null;
        AdPayCallback.Instance.SetCallback(s => got += s);
        // The one-argument Pay sends an empty pay string, and the stub answers it as unpaid.
        Assert.Contains("handleResult: 0,3,", Output(() => ad.Pay(3)));
        ad.Pay(3, "gems");
        Assert.Null(got);
        buycoms.anyacademic.BuyAnkleAcademic.paid = true;
        try
        {
            ad.Pay(3, "gems");
            ad.Pay(3, "gems");
        }
        finally { buycoms.anyacademic.BuyAnkleAcademic.paid = false; }
        // Two paid charges give "gems" and not "gemsgems", so the pay callback also runs only
        // once.
        Assert.Equal("gems", got);
        AdPayCallback.Instance.SetCallback(s => got = s);
        AdPayCallback.Instance.handleResult("");
        // An empty result is not a paid one, so the fresh callback leaves got unchanged.
        Assert.Equal("gems", got);
    }
}
