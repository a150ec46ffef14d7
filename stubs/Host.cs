// Stand-in for the Android host app; also the start that runs the bridge.
using System;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

var bridge = new ReactUnityBridge { text = new Text() };
string[] fields = { "GameId", "HasCompleted", "Scores", "PlayTime" };
for (int i = 0; i < 4; i++)
    typeof(ReactUnityBridge).GetField("_inputField" + fields[i], BindingFlags.Instance | BindingFlags.NonPublic).SetValue(bridge, new InputField { text = args[i] });
com.company.product.OverrideUnityActivity.instance = new();
bridge.SendMessage("OnEnable");
// This stub raises sceneLoaded at once, whereas Unity finishes loading the scene on a later frame.
SceneManager.LoadScene("Main");
for (string line; (line = Console.ReadLine()) != null;)
    bridge.SendMessage("LoadGame", line);
bridge.OnGameCallBack();
Console.Write(bridge.text.text);

namespace com.company.product
{
    public class OverrideUnityActivity
    {
        public static OverrideUnityActivity instance;
        public void OnUnityLoaded() => Console.WriteLine("OnUnityLoaded");
        public void OnGameplayProgressReceived(string gameId, string hasCompleted, string scores, string playTime) =>
            Console.WriteLine($"OnGameplayProgressReceived: {gameId}, {hasCompleted}, {scores}, {playTime}");
    }
}
