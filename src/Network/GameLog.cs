using UnityEngine;

/// <summary>
/// The game's log. It is called from the socket's IO callbacks as well as from the main loop, so
/// each line is written whole under one lock.
/// </summary>
public static class GameLog
{
    private static readonly object sync = new object();

    public static void logInfo(string info)
    {
        write("[info] " + info);
    }

    public static void logNet(string info)
    {
        write("[net] " + info);
    }

    /// <summary>A message with this code came from the server on connection name.</summary>
    public static void logCodeServer(int name, int code)
    {
        write("[net] " + name + " <- code " + code);
    }

    /// <summary>A message with this code goes to the server on connection name.</summary>
    public static void logCodeClient(int name, int code)
    {
        write("[net] " + name + " -> code " + code);
    }

    private static void write(string line)
    {
        lock (sync)
        {
            Debug.Log(line);
        }
    }
}

/// <summary>
/// The last network state, for the debug overlay.
/// </summary>
public static class DebugText
{
    public static string NetStateText = string.Empty;
}
