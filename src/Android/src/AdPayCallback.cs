/*
 * Receives purchase results from the native pay class on a persistent GameObject named
 * "PayCallback". Adunion4Unity.Init creates that object and passes its name to the native pay
 * class. handleResult forwards the purchased string to a one-shot callback registered through
 * SetCallback.
 */
using UnityEngine;
using System;

public class AdPayCallback : MonoBehaviour
{
    private static AdPayCallback mInstance;
    public static AdPayCallback Instance
    {
        get { return mInstance; }
    }

    private Action<string> callback;

    void Awake()
    {
        Debug.Log("+++AdPayCallback Awake: ");
        mInstance = this;
        DontDestroyOnLoad(this.gameObject);
    }

    /// <summary>
    /// Expects "flag,payid,payStr"; for example "1,3,coins" calls callback("coins"), and other
    /// flags are ignored.
    /// </summary>
    public void handleResult(string result) {
        Debug.Log("+++AdPayCallback handleResult: " + result);
        if (string.IsNullOrEmpty(result))
            return;

        string[] resStr = result.Split(',');
        //Pay id&result
        if (resStr[0].Equals("1")) {
            Debug.Log("+++AdPayCallback payid : " + resStr[1]);
            Debug.Log("+++AdPayCallback payStr : " + resStr[2]);
            if (null != callback) {
                callback(resStr[2]);                
                // Cleared after one use, so a later result with no new SetCallback does nothing.
                callback = null;
            }          
        }              
    }

    /// <summary>
    /// In debug mode the callback fires at once with the string last given to Pay.
    /// </summary>
    public void SetCallback(Action<string> action) {
        callback = action;
        if(Adunion4Unity.Instance.isDebug)
            callback(Adunion4Unity.Instance.debugPayStr);
    }
}
