// Stand-in for the ad SDK (com.anoyacademic.AcadeAnkle): shows no ad; prints each call it is asked.
using System;
using android.app;

namespace com.anoyacademic
{
    public class AcadeAnkle
    {
        static string handleName;

        public static void init(Activity activity) { Print("init"); }

        public static void setHandleName(Activity activity, string name)
        {
            handleName = name;
            Print("setHandleName", name);
        }

        static void Print(string methodName, params object[] args)
        {
            Console.WriteLine("AcadeAnkle " + methodName + "(" + string.Join(", ", args) + ")");
        }
    }
}
