// Stand-in for the ad SDK (com.anoyacademic.AcadeAnkle): shows no ad; prints each call it is asked, and reports every video as watched.
using System;
using System.Drawing;
using android.app;
using com.unity3d.player;

namespace com.anoyacademic
{
    public class AcadeAnkle
    {
        static bool inited;
        static string handleName;
        static RectangleF icon;

        public static void init(Activity activity)
        {
            inited = true;
            Print("init");
        }

        public static void setHandleName(Activity activity, string name)
        {
            handleName = name;
            Print("setHandleName", name);
        }

        public static void showBannerAd(Activity activity, string position) { Print("showBannerAd", position); }
        public static void closeBannerAd(Activity activity) { Print("closeBannerAd"); }
        public static void shareFb(Activity activity) { Print("shareFb"); }
        public static void showFullAd(Activity activity, string type) { Print("showFullAd", type); }
        public static void showExitDialog(Activity activity, string message) { Print("showExitDialog", message); }
        public static void toast(string message) { Print("toast", message); }
        public static void showAlertDialog(string message) { Print("showAlertDialog", message); }

        public static void showVideo(Activity activity, string type)
        {
            Print("showVideo", type);
            UnityPlayer.UnitySendMessage(handleName, "handleResult", "1");
        }

        public static bool checkVideoIsReadyToPlay()
        {
            Print("checkVideoIsReadyToPlay");
            return inited;
        }

        public static void showVideoIcon(string imgName, string position, int x, int y, int w, int h, bool animation)
        {
            icon = new RectangleF(x, y, w, h);
            Print("showVideoIcon", imgName, position, x, y, w, h, animation);
        }

        public static void hiddenVideoIcon()
        {
            icon = RectangleF.Empty;
            Print("hiddenVideoIcon");
        }

        public static bool checkVideoIconClick(float x, float y)
        {
            Print("checkVideoIconClick", x, y);
            return icon.Contains(x, y);
        }

        static void Print(string methodName, params object[] args)
        {
            Console.WriteLine("AcadeAnkle " + methodName + "(" + string.Join(", ", args) + ")");
        }
    }
}
