/// <summary>
/// Constants shared by the game's parts.
/// </summary>
public static class GameConst
{
    /// <summary>The connection name of the game server's socket.</summary>
    public const int GameServerConnect = 1;

    /// <summary>The first-time guides, each kept per user (TorrirelUtilTool).</summary>
    public enum NewUserGuideCode
    {
        Novice_Panel = 1,
        BattleSceneUI_Panel = 2,
        CheckInlongin_Panel = 3
    }
}
