/*
 * Keeps the game's TCP connections in a dictionary keyed by an integer name and links them to the
 * game event system. The single instance from Ins subscribes to connect, send and close requests.
 * Each connect request creates a ClientSocket, whose events come back through OnSocketStateChanged
 * and are passed on as received messages or connect results. Update must be called each frame,
 * because it drives each socket's Update and so all delivery of events and messages.
 */
using UnityEngine;
using System.Collections.Generic;

public class NetWorkController
{
    private Dictionary<int, ClientSocket> clientList = new Dictionary<int, ClientSocket>();

    public NetWorkController()
    {

    }

    private void Start()
    {
        // 监听连接协议
		GameEvent.GameEventObserver.RequestSocketConnect += OnRequestSocketConnect;
        // 监听请求发送协议
        GameEvent.GameEventObserver.RequestSendNetMessage += OnRequestSendNetMessage;
        GameEvent.GameEventObserver.CloseSocketConnect += OnCloseSocketConnect;
    }

    /// <summary>
    /// Lazily created singleton; Start subscribes to the events only when the instance is first
    /// created.
    /// </summary>
    private static NetWorkController ins; 
    public static NetWorkController Ins()
    {
        if (ins == null)
        {
            ins = new NetWorkController();
            ins.Start();
        }
        return ins;
    }

    /// <summary>
    /// Set whenever a socket is added or removed, so that Update's loop can stop before it
    /// enumerates a changed dictionary.
    /// </summary>
    private bool modified = false;
    /// <summary>
    /// Socket handlers called inside a socket's Update may add or remove sockets. The loop
    /// therefore breaks when the count changes or modified is set, and the remaining sockets are
    /// updated next frame. The count check alone would miss a socket replaced under the same name,
    /// which removes then adds; modified catches that case.
    /// </summary>
    public void Update()
    {
        int oldCount = clientList.Count;
        foreach(KeyValuePair<int, ClientSocket> entry in clientList)
        {
		    entry.Value.Update ();
            if (oldCount != clientList.Count || modified)
            {
                modified = false;
                break;
            }
        }
    }
    private bool bEnd = false;
    public void OnDestroy()
    {
        GameEvent.GameEventObserver.RequestSocketConnect -= OnRequestSocketConnect;
        GameEvent.GameEventObserver.RequestSendNetMessage -= OnRequestSendNetMessage;
        GameEvent.GameEventObserver.CloseSocketConnect -= OnCloseSocketConnect;
        foreach (KeyValuePair<int, ClientSocket> entry in clientList)
        {
            entry.Value.Close();
        }
        clientList.Clear();
    }

    private void OnCloseSocketConnect(GameEvent.GameEventArgs args)
    {
        // AsFor runs the lambda only when args is exactly RequestSocketConnectArgs, whose Name
        // selects the socket to close.
        AsFor<GameEvent.RequestSocketConnectArgs>(args, (realArgs) =>
         {
             CloseClientSocket(realArgs.Name);
         });
    }
    /// <summary>
    /// Closes and removes the named socket and ignores unknown names. With invokeFailed set,
    /// listeners also receive a failed ConnectResult with the info "close".
    /// </summary>
    public void CloseClientSocket(int name, bool invokeFailed=false)
    {
        if (clientList.ContainsKey(name))
        {
            Debug.Log(" Client Socket " + name + " close !");
            clientList[name].Close();
            clientList.Remove(name);
            modified = true;
            if(invokeFailed) GameEvent.GameEventObserver.Dispatch(GameEvent.GameEventObserver.ConnectResult, 
                new GameEvent.ConnectResultArgs { Success = false, Info = "close", Name = name });
        }
    }

    public bool IsConnected(int name)
    {
        if (clientList.ContainsKey(name))
            return clientList[name].IsConnected;
        return false;
    }
    public void CloseAllClientSocket()
    {
        foreach (KeyValuePair<int, ClientSocket> entry in clientList)
        {
            entry.Value.Close();
        }
        clientList.Clear();
    }

    void OnApplicationQuit()
    {
        GameEvent.GameEventObserver.RequestSocketConnect -= OnRequestSocketConnect;
        GameEvent.GameEventObserver.RequestSendNetMessage -= OnRequestSendNetMessage;
        foreach (KeyValuePair<int, ClientSocket> entry in clientList)
        {
            entry.Value.Close();
        }
    }

    #region 监听事件回调
    //请求连接
    private void OnRequestSocketConnect(GameEvent.GameEventArgs args)
    {
        AsFor<GameEvent.RequestSocketConnectArgs>(args, (realArgs) =>
        {
            AddClientSocket(realArgs.Name, realArgs.Ip, realArgs.Port, realArgs.AutoClose);
        });
    }

    //请求发送协议到服务器
    private void OnRequestSendNetMessage(GameEvent.GameEventArgs args)
    {
        // Casts directly instead of going through AsFor, so args must be a
        // RequestSendNetMessageArgs. Unknown connection names are ignored.
        GameEvent.RequestSendNetMessageArgs realArgs = (GameEvent.RequestSendNetMessageArgs)args;
        ClientSocket cs;
        if(clientList.TryGetValue(realArgs.ConnectName, out cs))
        {
		    cs.SendData(realArgs.Msg);
        }
    }
    #endregion


	
    /// <summary>
    /// An existing socket with the same name is closed and replaced. The handler is attached before
    /// Start, so it is in place when Update first drains the queued connect result.
    /// </summary>
    private void AddClientSocket(int name, string ip, int port, bool autoclose=false)
    {
        if (clientList.ContainsKey(name))
        {
            clientList[name].Close();
            clientList.Remove(name);
            Debug.Log(" Client Socket " + name + " already exist! remove...");
        }
        Debug.Log("Add Client Socket " + name  + " ip " + ip);
        ClientSocket cs = new ClientSocket();
        cs.Name = name;
        cs.AutoClose = autoclose;
        clientList.Add(name, cs);
        cs.OnSocketStateChanged += OnSocketStateChanged;
        cs.Start(ip, port);
        modified = true;
    }

    /// <summary>
    /// Maps socket events to game events. Received messages go to MessageDispather with the
    /// socket's name. Connected and both failure kinds become ConnectResult events, and the
    /// failures also hide the loading panel.
    /// </summary>
    private void OnSocketStateChanged(ClientSocket cs, ClientSocket.SocketState state, object info)
    {
        if (state == ClientSocket.SocketState.GotMessage)
        {
            MessageDispather.ResolveAndDispatch(cs.Name, info as NetMessage);
        }
        else if (state == ClientSocket.SocketState.Connected)
        {
            GameEvent.GameEventObserver.Dispatch(GameEvent.GameEventObserver.ConnectResult, new GameEvent.ConnectResultArgs
            {
                Success = true,
                Info = (string)info,
                Name = cs.Name
            });
			Debug.Log(" 连接成功: " + (string)info);
            DebugText.NetStateText = cs.Name + " -> " + (string)info;
        }
        else if (state == ClientSocket.SocketState.ConnectFail)
        {
            GameEvent.GameEventObserver.Dispatch(GameEvent.GameEventObserver.ConnectResult, new GameEvent.ConnectResultArgs
            {
                Success = false,
                Info = (string)info,
                Name = cs.Name
            });
            DebugText.NetStateText = cs.Name + " -> " + (string)info;
            Debug.Log(" 连接失败: " + (string)info);
            NetWorkingLoadPanel.instance.HideLoad();
        }
        else if (state == ClientSocket.SocketState.FailZero)
        {
            GameEvent.GameEventObserver.Dispatch(GameEvent.GameEventObserver.ConnectResult, new GameEvent.ConnectResultArgs
            {
                Success = false,
                Info = (string)info,
                Name = cs.Name
            });
            DebugText.NetStateText = cs.Name + " -> " + (string)info;
            Debug.Log(" 连接失败 name: " + cs.Name + "  info == " + (string)info);
            NetWorkingLoadPanel.instance.HideLoad();
        }
    }

    /// <summary>
    /// Compares exact runtime types, so a subclass of T does not match, and a null obj throws on
    /// GetType.
    /// </summary>
    public void AsFor<T>(object obj, HelperFunction.OneParamFunc<T> func)
    {
        if (obj.GetType() == typeof(T))
        {
            if(func!=null)func((T)obj);
        }
    }

    /// <summary>
    /// Does the same as a send request event, for direct callers; messages for unknown names are
    /// dropped.
    /// </summary>
    public void SendMessage(int name, NetMessage netMsg)
    {
        ClientSocket cs;
        if(clientList.TryGetValue(name, out cs))
        {
            cs.SendData(netMsg);
        }
    }
}
