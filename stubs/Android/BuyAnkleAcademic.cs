// Stand-in for the billing SDK (buycoms.anyacademic.BuyAnkleAcademic): takes no money and answers every charge unpaid.
using android.app;
using com.unity3d.player;

namespace buycoms.anyacademic
{
    public class BuyAnkleAcademic
    {
        // Only a test's own call sets it.
        public static bool paid;
        static string handleName;

        public static void onCreate(Activity activity) { }
        public static void setHandleName(string name) { handleName = name; }
        public static void doCharge(int payid) { doCharge(payid, ""); }

        public static void doCharge(int payid, string payStr)
        {
            UnityPlayer.UnitySendMessage(handleName, "handleResult", (paid ? "1," : "0,") + payid + "," + payStr);
        }
    }
}
