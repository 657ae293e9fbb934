/*
 * Turns each frame received from the server into a typed message and routes it. NetCode names the
 * codes, and codeTable pairs each code with the protobuf type its body decodes as.
 * ResolveAndDispatch looks up the code and decodes the body with protobuf-net. It then either
 * raises a GameEventObserver event carrying MessageArgs or writes the message straight into
 * UserData or BattleData. An unknown code, a body that fails to decode, or a code with no case
 * ends in one log line and nothing more.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.braleza.proto;
using GameEvent;

/// <summary>
/// The message codes. A reply comes back under its request's code.
/// </summary>
public static class NetCode
{
    public const int ChangeUserInfo = 1001;
    public const int UserActiveData = 1002;
    public const int SelectGood = 1003;
    public const int MoveTo = 2001;
    public const int SkillEnd = 2002;
    public const int RoomPlayer = 2003;
    public const int MapItems = 2004;
}

/// <summary>
/// Decodes each received message by its code and hands it on to the part that waits for it.
/// </summary>
public static class MessageDispather
{
    /// <summary>
    /// A code listed here but missing from the switch below still decodes, then only reaches the
    /// default log line; MoveTo is such a code.
    /// </summary>
    private static readonly Dictionary<int, Type> codeTable = new Dictionary<int, Type>
    {
        { NetCode.ChangeUserInfo, typeof(ChangeUserInfo) },
        { NetCode.UserActiveData, typeof(UserResponse) },
        { NetCode.SelectGood, typeof(ShopGood) },
        { NetCode.MoveTo, typeof(MoveTo) },
        { NetCode.SkillEnd, typeof(SkillEnd) },
        { NetCode.RoomPlayer, typeof(RoomPlayer) },
        { NetCode.MapItems, typeof(MapItems) },
    };

    /// <summary>An unknown code, or a body that does not decode, is logged and dropped.</summary>
    public static void ResolveAndDispatch(int connectName, NetMessage msg)
    {
        Type type;
        if (!codeTable.TryGetValue(msg.Header.Code, out type))
        {
            GameLog.logNet("Unknown code " + msg.Header.Code + " from " + connectName + ", dropped.");
            return;
        }
        object message;
        try
        {
            // A null body is read as an empty stream, which protobuf-net decodes as a message with
            // every field at its default.
            message = ProtoBuf.Serializer.NonGeneric.Deserialize(type, new MemoryStream(msg.Body ?? new byte[0]));
        }
        catch (Exception ex)
        {
            GameLog.logNet("Code " + msg.Header.Code + " does not decode as " + type.Name + ": " + ex.Message);
            return;
        }
        MessageArgs args = new MessageArgs { Message = message };
        switch (msg.Header.Code)
        {
            case NetCode.ChangeUserInfo:
                GameEventObserver.Dispatch(GameEventObserver.UpDatePlayerInfoUser, args);
                break;
            case NetCode.SelectGood:
                GameEventObserver.Dispatch(GameEventObserver.SelectGood, args);
                break;
            case NetCode.SkillEnd:
                GameEventObserver.Dispatch(GameEventObserver.StopSpSkill, args);
                break;
            case NetCode.UserActiveData:
                // The cast holds because codeTable maps this code to UserResponse. A reply without
                // a user keeps the stored user.
                UserResponse response = (UserResponse)message;
                if (response.user != null)
                {
                    UserData.Instance.user = response.user;
                }
                break;
            case NetCode.RoomPlayer:
                // The player is only recorded here; GameMain.Update's CheckCreatePlayer makes its
                // object on a later frame.
                BattleData.Instance.AddPlayer((RoomPlayer)message);
                break;
            case NetCode.MapItems:
                // Items are cached in order; CheckCreateItem turns them into objects on later
                // frames.
                foreach (Item item in ((MapItems)message).items)
                {
                    BattleData.Instance.AddCacheItem(item);
                }
                break;
            default:
                GameLog.logNet("Code " + msg.Header.Code + " has no receiver here.");
                break;
        }
    }
}
