// Plays the game's part: reads one command a line from standard input and calls the scripts.
using System;
using UnityEngine;

Adunion4Unity ad = Adunion4Unity.Instance;
string line;
while ((line = Console.ReadLine()) != null)
{
    // a[0] is the command; too few words, or a non-number where a number is parsed, throws and
    // ends the loop.
    string[] a = line.Split(' ');
    // This is everything after the command word, so "toast good luck" gives "good luck", where
    // a[1] would be only "good".
    string text = line.Substring(a[0].Length).Trim();
    switch (a[0])
    {
        case "banner": ad.ShowBanner(a[1]); break;
        case "closebanner": ad.CloseBanner(); break;
        case "fullad": ad.ShowFullScreenAd(a[1]); break;
        case "video":
            // The callback is set before the call because the stub SDK reports the video as
            // watched while ShowVideoAd is still running.
            AdVedioCallBack.Instance.SetCallback(() => Console.WriteLine("video watched: " + a[1]));
            ad.ShowVideoAd(a[1]);
            break;
        case "ready": Console.WriteLine(ad.IsVideoReadyPlay()); break;
        case "icon": ad.ShowVideoIcon(a[1], a[2], int.Parse(a[3]), int.Parse(a[4]), int.Parse(a[5]), int.Parse(a[6]), false); break;
        case "hideicon": ad.HiddenVideoIcon(); break;
        case "res":
            // CheckInVideoIconArea reads these; the tests show that type 1 changes which touches
            // hit the icon.
            MenuSceneMainControl.isScreenResSetted = true;
            MenuSceneMainControl.screenResSetType = int.Parse(a[1]);
            break;
        case "touch":
            Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(float.Parse(a[1]), float.Parse(a[2])) });
            Console.WriteLine(ad.CheckInVideoIconArea());
            // The touch is cleared so it counts for this one check only.
            Input.touches.Clear();
            break;
        case "pay":
            AdPayCallback.Instance.SetCallback(s => Console.WriteLine("paid: " + s));
            if (a.Length > 2)
                ad.Pay(int.Parse(a[1]), a[2]);
            else
                ad.Pay(int.Parse(a[1]));
            break;
        case "share": ad.FbShare(); break;
        case "exit": ad.ExitGame(); break;
        case "toast": ad.ShowToast(text); break;
        // Toast reaches the SDK's alert dialog and ShowToast reaches its toast, as the tests show.
        case "alert": ad.Toast(text); break;
        case "closewindow": ad.CloseWindow(); break;
        default: Console.WriteLine(a[0] + " is no command"); break;
    }
}
