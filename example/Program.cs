// The example does the Unity host's part: it builds the objects of the game's first scene and runs
// frames, letting the game's own log show what happens.
// Usage: dotnet run --project example -- SERVER_IP PORT
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: Example SERVER_IP PORT");
            return 2;
        }

        GameObject loadRoot = new GameObject("NetWorkingLoadPanel");
        NetWorkingLoadPanel loadPanel = loadRoot.AddComponent<NetWorkingLoadPanel>();
        loadPanel.networkingload_go = new GameObject("networkingload");
        loadPanel.networkingload_go.transform.SetParent(loadRoot.transform);
        loadPanel.load_text = loadPanel.networkingload_go.AddComponent<Text>();

        GameObject mainRoot = new GameObject("GameMain");
        GameMain main = mainRoot.AddComponent<GameMain>();
        main.serverIp = args[0];
        main.serverPort = int.Parse(args[1]);

        bool connectDone = false;
        GameEvent.GameEventObserver.ConnectResult += result => connectDone = true;

        const float frame = 1f / 30;
        for (float t = 0; t < 5 && !connectDone; t += frame)
        {
            EngineLoop.Step(frame);
            Thread.Sleep(TimeSpan.FromSeconds(frame));
        }
        EngineLoop.Step(frame);
        Console.WriteLine("net state: " + DebugText.NetStateText);

        UnityEngine.Object.Destroy(mainRoot);
        EngineLoop.Step(frame);
        return connectDone ? 0 : 1;
    }
}
