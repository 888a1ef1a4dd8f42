// Stand-in for Android's activity (android.app.Activity) and its window (android.view.Window); nothing is shown.
namespace android.app
{
    public class Activity
    {
        readonly android.view.Window window = new android.view.Window();
        public android.view.Window getWindow() { return window; }
    }
}

namespace android.view
{
    public class Window { }
}
