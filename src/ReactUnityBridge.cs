/*
 * Connects a Unity scene to the Android activity that hosts it. After each scene load, it calls a
 * method on the host class's static instance to report that Unity has loaded. OnGameCallBack reads
 * the four input fields and forwards their text to the host as strings. If either Java call fails,
 * the exception is caught and its message is written to the on-screen text instead of being
 * rethrown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class ReactUnityBridge : MonoBehaviour
{
    public Text text;
    [SerializeField]
    private InputField _inputFieldGameId;
    [SerializeField]
    private InputField _inputFieldHasCompleted;
    [SerializeField]
    private InputField _inputFieldScores;
    [SerializeField]
    private InputField _inputFieldPlayTime;


    /// <summary>
    /// Appends the line and a newline to the displayed text; the text field must be assigned, or
    /// this throws, including when it is called from the catch blocks.
    /// </summary>
    private void appendToText(string line){
          this.text.text = this.text.text + line + "\n";
    }

    private void OnEnable()
    {
        Debug.Log("OnEnable called");
        // Subscribing here and unsubscribing in OnDisable stops the handler from firing after the
        // component is disabled or destroyed.
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    private void OnDisable()
    {
        SceneManager.sceneLoaded -= OnSceneLoaded;
    }

    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        Debug.Log("OnSceneLoaded: " + scene.name);

        // If you're loading multiple scenes then this can be double calls
        try
        {
            // Sending Callback to HOST After Unity Load its scene
            AndroidJavaClass jc = new AndroidJavaClass("com.company.product.OverrideUnityActivity");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("instance");
            jo.Call("OnUnityLoaded");

        }
        catch (Exception e)
        {
            appendToText("Exception during Sending call back of on scene loaded");
            appendToText(e.Message);
        }
    }

    public void LoadGame(string jsonInput)
    {
        // The JSON string is not parsed; it is only echoed to the on-screen text.
        appendToText(jsonInput);
    }

    public void OnGameCallBack(){

        string gameId = _inputFieldGameId.text;
        string hasCompleted = _inputFieldHasCompleted.text;
        string scores = _inputFieldScores.text;
        string playTime = _inputFieldPlayTime.text;

        Debug.Log("GameId: " + gameId);
        Debug.Log("Status: " + hasCompleted);
        Debug.Log("Scores: " + scores);
        Debug.Log("Play Time: " + playTime);

        try
        {
            // Sending gameplay progress to HOST
            AndroidJavaClass jc = new AndroidJavaClass("com.company.product.OverrideUnityActivity");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("instance");
            // The values are passed unvalidated, in this order: game id, completion status, scores
            // and play time.
            jo.Call("OnGameplayProgressReceived",gameId,hasCompleted,scores,playTime);

        }
        catch (Exception e)
        {
            appendToText("Exception during showHostMainWindow");
            appendToText(e.Message);
        }

    }
}
