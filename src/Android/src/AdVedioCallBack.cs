/*
 * Receives video ad results on a persistent GameObject named "AdVedioCallBack", whose name
 * Adunion4Unity.Init registers with the native ad class. When a video reports success, it runs a
 * one-shot reward callback.
 */
using UnityEngine;
using System;

public class AdVedioCallBack : MonoBehaviour
{
    private static AdVedioCallBack mInstance;
    public static AdVedioCallBack Instance
    {
        get { return mInstance; }
    }

    void Awake()
    {
        Debug.Log("+++AdVedioCallBack Awake: ");
        mInstance = this;
        DontDestroyOnLoad(this.gameObject);
    }

    public void handleResult(string result) {
        Debug.Log("+++AdVedioCallBack handleResult: " + result);
        if (string.IsNullOrEmpty(result))
            return;

        // Only "1" counts as success; non-numeric text makes int.Parse throw.
        int videoResult = int.Parse(result);
        if (videoResult == 1)
        {
            Debug.Log("+++AdVedioCallBack");
            if (null != callback)
            {
                callback();
                // Cleared so that one completion pays out one reward.
                callback = null;
            }            
        }
    }

    private Action callback;
    /// <summary>
    /// In debug mode this invokes the action at once, without waiting for a video.
    /// </summary>
    public void SetCallback(Action action) {
        callback = action;
        if (Adunion4Unity.Instance.isDebug) {
            Debug.Log("+++ [Debug]VideoAd callback");
            callback();
        }
    }
}
