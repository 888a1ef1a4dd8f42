// Stand-in for the ad SDK's page (com.page.biz.GameApi): prints what it is asked.
using System;

namespace com.page.biz
{
    public class GameApi
    {
        public static void removePage() { Console.WriteLine("GameApi removePage()"); }
    }
}
