using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Adunion4UnityTests
{
    readonly Adunion4Unity ad = Adunion4Unity.Instance;

    static string Output(Action action)
    {
        TextWriter stdout = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try { action(); } finally { Console.SetOut(stdout); }
        return writer.ToString();
    }

    [Fact]
    public void StartAddsTheCallbackObjectsByName()
    {
        Assert.Same(GameObject.Find("AdVedioCallBack"), AdVedioCallBack.Instance.gameObject);
        Assert.Same(GameObject.Find("PayCallback"), AdPayCallback.Instance.gameObject);
    }
}
