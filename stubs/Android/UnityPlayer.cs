// Stand-in for Unity's Android player (com.unity3d.player.UnityPlayer): the game's activity, and messages to its game objects.
using android.app;
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static Activity currentActivity = new Activity();

        public static void UnitySendMessage(string gameObject, string methodName, string message)
        {
            // Delivered at once, before this returns; Unity's player queues it for the main thread
            // instead.
            GameObject.Find(gameObject).SendMessage(methodName, message);
        }
    }
}
