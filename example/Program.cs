// The start: does the engine's part for the first scene, ConnectScene, and runs the game until it
// loads its next scene. The server address is the game's own setting, pointed at this machine.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static int Main()
    {
        PlayerPrefs.SetString("serverIpPrefs", "127.0.0.1");

        ConnectionLoadingScript loader = null;
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name != "ConnectScene") return;
            var root = new GameObject("ConnectScene");
            root.SetActive(false);
            loader = root.AddComponent<ConnectionLoadingScript>();
            loader.StepList = new GameObject("StepList").AddComponent<Text>();
            loader.Step2List = new GameObject("Step2List").AddComponent<Text>();
            loader.LoadingBar = new GameObject("LoadingBar").AddComponent<Image>();
            root.SetActive(true);
        };
        SceneManager.LoadScene("ConnectScene");

        Text steps = null, steps2 = null;
        Image bar = null;
        for (int frame = 0; frame < 300; frame++)
        {
            if (loader != null) { steps = loader.StepList; steps2 = loader.Step2List; bar = loader.LoadingBar; }
            EngineHost.Step(1f / 30);
            if (SceneManager.GetActiveScene().name != "ConnectScene" && SceneManager.GetActiveScene().name != "") break;
        }

        Console.WriteLine("Steps:  " + steps.text);
        Console.WriteLine("Server: " + steps2.text);
        Console.WriteLine("Loading bar: " + bar.fillAmount);
        Console.WriteLine("Scene reached: " + SceneManager.GetActiveScene().name);
        return 0;
    }
}
