using UnityEngine;

/// <summary>
/// The start: the first scene holds it. It sets the network going, connects to the game server
/// named by its settings, and each frame runs the network and turns received battle messages into
/// objects.
/// </summary>
public class GameMain : MonoBehaviour
{
    public string serverIp;
    public int serverPort;

    void Start()
    {
        NetWorkController.Ins();
        GameEvent.GameEventObserver.Dispatch(GameEvent.GameEventObserver.RequestSocketConnect,
            new GameEvent.RequestSocketConnectArgs { Name = GameConst.GameServerConnect, Ip = serverIp, Port = serverPort });
    }

    void Update()
    {
        NetWorkController.Ins().Update();
        BattleData.Instance.CheckCreatePlayer();
        BattleData.Instance.CheckCreateItem(gameObject);
        BattleData.Instance.CheckCreateGas();
    }

    void OnDestroy()
    {
        NetWorkController.Ins().OnDestroy();
    }
}
