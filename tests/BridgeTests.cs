/*
 * Checks ReactUnityBridge through the same calls the host runner makes: the constructor fills its
 * four private input fields by reflection, sets the static host instance, sends OnEnable and
 * redirects the console. Tests read the captured console for host calls, then clear the host
 * instance and expect the bridge's text to show the failure.
 */
using System;
using System.IO;
using System.Reflection;
using com.company.product;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class BridgeTests
{
    readonly ReactUnityBridge bridge = new() { text = new Text() };
    readonly StringWriter console = new();
    /// <summary>
    /// The failure tests expect the bridge to show this message once the host instance is null, so
    /// the exact text comparison needs it.
    /// </summary>
    readonly string nullMessage = new NullReferenceException().Message;

    public BridgeTests()
    {
        foreach (var (field, value) in new[] { ("GameId", "7"), ("HasCompleted", "true"), ("Scores", "120"), ("PlayTime", "300") })
            typeof(ReactUnityBridge).GetField("_inputField" + field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(bridge, new InputField { text = value });
        OverrideUnityActivity.instance = new();
        bridge.SendMessage("OnEnable");
        Console.SetOut(console);
    }

    [Fact]
    public void LoadGameShowsEachGameOnItsOwnLine()
    {
        bridge.SendMessage("LoadGame", "a");
        bridge.SendMessage("LoadGame", "b");
        // Each loaded game is appended with a trailing newline, so two loads give exactly
        // "a\nb\n".
        Assert.Equal("a\nb\n", bridge.text.text);
    }

    [Fact]
    public void SceneLoadReachesHostElseShowsException()
    {
        bridge.SendMessage("OnDisable");
        bridge.SendMessage("OnEnable");
        SceneManager.LoadScene("Main");
        Assert.Contains("OnUnityLoaded", console.ToString());
        OverrideUnityActivity.instance = null;
        SceneManager.LoadScene("Main");
        Assert.Equal("Exception during Sending call back of on scene loaded\n" + nullMessage + "\n", bridge.text.text);
    }

    [Fact]
    public void GameCallBackSendsFieldsInOrderElseShowsException()
    {
        bridge.OnGameCallBack();
        Assert.Contains("OnGameplayProgressReceived: 7, true, 120, 300", console.ToString());
        OverrideUnityActivity.instance = null;
        bridge.OnGameCallBack();
        Assert.Equal("Exception during showHostMainWindow\n" + nullMessage + "\n", bridge.text.text);
    }
}
