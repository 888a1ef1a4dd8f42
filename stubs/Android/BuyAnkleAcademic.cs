// Stand-in for the billing SDK (buycoms.anyacademic.BuyAnkleAcademic): takes no money.
using android.app;

namespace buycoms.anyacademic
{
    public class BuyAnkleAcademic
    {
        static string handleName;

        public static void onCreate(Activity activity) { }
        public static void setHandleName(string name) { handleName = name; }
    }
}
