namespace GameEvent
{
    /// <summary>
    /// The game's events. Handlers are public fields, so that an event can be handed to Dispatch.
    /// </summary>
    public static class GameEventObserver
    {
        public static GameEventHandler PlayerCreated;
        public static GameEventHandler PlayerDestroy;
        public static GameEventHandler ConnectResult;
        public static GameEventHandler RequestSocketConnect;
        public static GameEventHandler RequestSendNetMessage;
        public static GameEventHandler CloseSocketConnect;
        public static GameEventHandler UpDatePlayerInfoUser;
        public static GameEventHandler SelectGood;
        public static GameEventHandler StopSpSkill;

        /// <summary>Calls the handler, if anyone listens.</summary>
        public static void Dispatch(GameEventHandler handler, GameEventArgs args)
        {
            if (handler != null)
            {
                handler(args);
            }
        }
    }

    public class GameEventArgs
    {
        /// <summary>Runs func only when these args carry a message of type T.</summary>
        public void ToMessageArgs<T>(HelperFunction.OneParamFunc<T> func)
        {
            MessageArgs args = this as MessageArgs;
            if (args != null && args.Message is T)
            {
                func((T)args.Message);
            }
        }
    }

    /// <summary>A message decoded from the server.</summary>
    public class MessageArgs : GameEventArgs
    {
        public object Message;
    }

    public class RequestSocketConnectArgs : GameEventArgs
    {
        public int Name;
        public string Ip;
        public int Port;
        public bool AutoClose;
    }

    public class RequestSendNetMessageArgs : GameEventArgs
    {
        public int ConnectName;
        public NetMessage Msg;
    }

    public class ConnectResultArgs : GameEventArgs
    {
        public bool Success;
        public string Info;
        public int Name;
    }

    public class PlayerArgs : GameEventArgs
    {
        public Player ThePlayer;
    }
}
