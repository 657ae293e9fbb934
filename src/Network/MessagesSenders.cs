using com.braleza.proto;
using GameEvent;
using UnityEngine;

/// <summary>
/// Builds the user's requests and sends them on the game server's connection.
/// </summary>
public class UserMessagesSender
{
    public static readonly UserMessagesSender Instance = new UserMessagesSender();

    public void SendUpNameAndSexDateUser(string nickname, int sex)
    {
        ChangeUserInfo info = new ChangeUserInfo();
        info.devId = string.Empty;
        info.password = string.Empty;
        info.username = nickname;
        info.sex = sex;
        Send(NetMessage.Create(NetCode.ChangeUserInfo, info));
    }

    /// <summary>The request carries nothing; the reply is a UserResponse.</summary>
    public void SendGetUserActiveData()
    {
        Send(NetMessage.Create(NetCode.UserActiveData, null));
    }

    public void SendSelectGood(int id)
    {
        ShopGood good = new ShopGood();
        good.id = id;
        Send(NetMessage.Create(NetCode.SelectGood, good));
    }

    internal static void Send(NetMessage msg)
    {
        GameEventObserver.Dispatch(GameEventObserver.RequestSendNetMessage,
            new RequestSendNetMessageArgs { ConnectName = GameConst.GameServerConnect, Msg = msg });
    }
}

/// <summary>
/// Builds the battle's requests and sends them on the game server's connection.
/// </summary>
public class BattleMessagesSender
{
    public static readonly BattleMessagesSender Instance = new BattleMessagesSender();

    /// <summary>Moves the player from one point to another over the given seconds.</summary>
    public void SendPosMoveTo(long playerId, Vector3 from, Vector3 to, float seconds)
    {
        MoveTo move = new MoveTo();
        move.playerId = playerId;
        move.x = from.x;
        move.z = from.z;
        move.TargetX = to.x;
        move.TargetZ = to.z;
        move.time = (int)(seconds * 1000);
        UserMessagesSender.Send(NetMessage.Create(NetCode.MoveTo, move));
    }
}
