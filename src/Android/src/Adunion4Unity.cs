/*
 * Wraps the native Android ad, payment and game API classes behind a lazily created singleton. The
 * first access to Instance runs Init, which binds the Java classes and current activity,
 * initializes ads and payment, then creates the two persistent callback GameObjects that receive
 * native results. Public methods log and forward calls through JNI, mostly skipping them when a
 * class handle is null. Pay results and video completions return later through AdPayCallback and
 * AdVedioCallBack. Ad-free state persists in PlayerPrefs, and the video icon state kept here lets
 * CheckInVideoIconArea hit-test touches.
 */
using UnityEngine;

public class Adunion4Unity
{
    //----------------------------------------------------------------------
    //-----------------------Singleton--------------------------------------    
    private static Adunion4Unity mInstance;
    /// <summary>
    /// Init runs only on first access, so the callback objects are created once; isDebug is false
    /// at that point because the constructor sets it.
    /// </summary>
    public static Adunion4Unity Instance {
        get {
            if (mInstance == null) {
                mInstance = new Adunion4Unity();
                mInstance.Init();

            }
            return mInstance;
        }
    }

    private void Init() {
        if (!isDebug)
        {
            if (mAndroidAdClass == null)
                mAndroidAdClass = new AndroidJavaClass(AndroidAdClassName);
            if (mAndroidPayClass == null)
                mAndroidPayClass = new AndroidJavaClass(AndroidPayClassName);
            if (mAndroidGameApiClass == null)
                mAndroidGameApiClass = new AndroidJavaClass(AndroidGameApiClassName);
            
            if (mActivity == null)
            {
                // The activity comes from UnityPlayer.currentActivity and must be fetched before
                // the init and onCreate calls, which take it as an argument.
                using (AndroidJavaClass jc = new AndroidJavaClass(UnityPlayerName))
                {
                    mActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
                }
            }
            if (mAndroidAdClass != null && mActivity != null)
                mAndroidAdClass.CallStatic("init", mActivity);
            if (mAndroidPayClass != null && mActivity != null)
                mAndroidPayClass.CallStatic("onCreate", mActivity);
            if (mWindow == null && mActivity != null)
                mWindow = mActivity.Call<AndroidJavaObject>("getWindow");
        }

        //Add Ad end callback object
        GameObject adGameObject = new GameObject();
        adGameObject.name = "AdVedioCallBack";
        // Registers the object name with the ad class before the component exists; AddComponent
        // then runs Awake, which sets AdVedioCallBack.Instance.
        SetHandleName(adGameObject.name);
        adGameObject.AddComponent<AdVedioCallBack>();

        //Add Pay end callback object
        GameObject payGameObject = new GameObject();
        payGameObject.name = "PayCallback";
        // The pay class receives only the name, with no activity, and only when it was bound.
        if(mAndroidPayClass != null)
            mAndroidPayClass.CallStatic("setHandleName", payGameObject.name);
        payGameObject.AddComponent<AdPayCallback>();
    }

    //----------------------------------------------------------------------
    //-----------------------Android--------------------------------------
    readonly string AndroidAdClassName = "com.anoyacademic.AcadeAnkle";
    readonly string AndroidGameApiClassName = "com.page.biz.GameApi";
    readonly string UnityPlayerName;
    readonly string AndroidPayClassName;
    internal bool isDebug;
    internal string debugPayStr;
     
    private bool isShowVideoIcon;
    public string curIconName;

    private AndroidJavaClass mAndroidAdClass;
    private AndroidJavaClass mAndroidPayClass;
    private AndroidJavaObject mActivity;
    private AndroidJavaObject mWindow;
    private AndroidJavaClass mAndroidGameApiClass;

    public Adunion4Unity() {
        UnityPlayerName = "com.unity3d.player.UnityPlayer";
        AndroidPayClassName = "buycoms.anyacademic.BuyAnkleAcademic";
        isDebug = false;
        // Stays empty until a two-argument Pay call replaces it.
        debugPayStr = "";
        curIconName = "";
    }

    //--------------------------Settings------------------------------------------
    //设置回调函数
    private void SetHandleName(string name) {
        if (!isDebug)
            mAndroidAdClass.CallStatic("setHandleName", mActivity, name);
    }
 

    //---------------------------------------------------------------------
    public void ShowBanner(string position) {
        Debug.Log("+++ ShowBanner: " + position);
        if (mAndroidAdClass != null)
            mAndroidAdClass.CallStatic("showBannerAd", mActivity, position);
    }

    //Close Banner
    public void CloseBanner() {
        Debug.Log("+++ CloseBanner");
        if (mAndroidAdClass != null)
            mAndroidAdClass.CallStatic("closeBannerAd", mActivity);
    }

    //share to facebook
    public void FbShare() {
        Debug.Log("+++ Share To Fb");
        if (!isDebug)
            mAndroidAdClass.CallStatic("shareFb", mActivity);
    }

    //Free Ads
    public void SetAdFree() {
        Debug.Log("+++ Ads is free now");
        // Stored in PlayerPrefs, so the flag survives restarts; only ShowFullScreenAd checks it,
        // and video ads still play.
        PlayerPrefs.SetInt("IS_ADS_FREE", 1);
    }

    //插屏广告
    public void ShowFullScreenAd(string type) {
        // The default of 0 means ads show until SetAdFree has run.
        if (PlayerPrefs.GetInt("IS_ADS_FREE", 0) == 1) {
            Debug.Log("+++ FullAd: " + type + " is Free");
            return;
        }
      
        Debug.Log("+++ ShowFullScreenAd: " + type);
        if (mAndroidAdClass!=null)
            mAndroidAdClass.CallStatic("showFullAd", mActivity, type);

    }

    //视频广告
    public void ShowVideoAd(string type) {
        // Completion arrives later through AdVedioCallBack.handleResult, so register the reward
        // with its SetCallback.
        Debug.Log("+++ ShowVideoAd: " + type);
        if (mAndroidAdClass!=null)
            mAndroidAdClass.CallStatic("showVideo", mActivity, type);
    }

    //Video ready check
    public bool IsVideoReadyPlay() {
        // Reports ready in debug mode or when no ad class was bound, so callers can proceed
        // without native ads.
        if (!isDebug && mAndroidAdClass != null)
            return mAndroidAdClass.CallStatic<bool>("checkVideoIsReadyToPlay");
        else
            return true;
    }

    public void CloseWindow()
    {
        Debug.Log("+++ CloseWindow");
        if (mAndroidGameApiClass != null)
            mAndroidGameApiClass.CallStatic("removePage");
    }

    //Exit Game
    public void ExitGame() {
        Debug.Log("+++ ExitGame: ");
        // The dialog text is fixed in English here.
        if (mAndroidAdClass != null)
            mAndroidAdClass.CallStatic("showExitDialog", mActivity, "Are you sure exit game?");
    }

    //---------------------------------------------------------------------
    //Pay
    public void Pay(int payid) {
        Debug.Log("+++ pay id: " + payid);
        // Results arrive later through AdPayCallback.handleResult.
        if (mAndroidPayClass != null)
            mAndroidPayClass.CallStatic("doCharge", payid);
    }

    /// <summary>
    /// Keeps payStr in debugPayStr so that AdPayCallback.SetCallback can echo it back in debug
    /// mode.
    /// </summary>
    public void Pay(int payid, string payStr)
    {
        Debug.Log("+++ pay id: " + payid + "   payStr: " + payStr);
        debugPayStr = payStr;
        if (mAndroidPayClass != null)
            mAndroidPayClass.CallStatic("doCharge", payid, payStr);
    }

    public void ShowToast(string s)
    {
        Debug.Log("+++Show Tosat：" + s);
        if (mAndroidPayClass != null)
            mAndroidAdClass.CallStatic("toast", s);
    }

    public void Toast(string msg) {
        Debug.Log("+++ Show Toast:" + msg);
        if (mAndroidPayClass != null)
            mAndroidAdClass.CallStatic("showAlertDialog", msg);
    }

    //icon
    public void ShowVideoIcon(string imgName, string position, int x, int y,int w,int h,bool animation) {
        // Tracking visibility lets CheckInVideoIconArea hit-test only while an icon is shown;
        // HiddenVideoIcon resets both fields.
        isShowVideoIcon = true;
        curIconName = imgName;
        if (mAndroidAdClass != null)
            mAndroidAdClass.CallStatic("showVideoIcon", imgName, position, x, y,w,h,animation);
    }

    public void HiddenVideoIcon() {
        isShowVideoIcon = false;
        curIconName = "";
        if (mAndroidAdClass != null)
            mAndroidAdClass.CallStatic("hiddenVideoIcon");
    }

    /// <summary>
    /// Only the first touch in its Began phase is tested, so a held finger counts once per press.
    /// </summary>
    public bool CheckInVideoIconArea() {
        if (isDebug)
            return false;
        if (!isShowVideoIcon)
            return false;            

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began){
                float x = Input.GetTouch(0).position.x;
                float y = Input.GetTouch(0).position.y;
                // Divides the touch point by the factor for the resolution type set in
                // MenuSceneMainControl. Type 1 turns x=700 into 1000, type 2 turns 850 into 1000,
                // and unset or other types leave coordinates unchanged.
                if (MenuSceneMainControl.isScreenResSetted && MenuSceneMainControl.screenResSetType == 1)
                {
                    x /= 0.7f;
                    y /= 0.7f;
                }
                else if (MenuSceneMainControl.isScreenResSetted && MenuSceneMainControl.screenResSetType == 2)
                {
                    x /= 0.85f;
                    y /= 0.85f;
                }
                // The native side decides whether the point lies within the icon.
                bool flag = mAndroidAdClass.CallStatic<bool>("checkVideoIconClick", x, y);
                Debug.Log("+++ CheckInVideoIconArea : x: "+ x +" y: "+y + "flag: " + flag);
                return flag;
            }                
        }
        return false;
    }
}
