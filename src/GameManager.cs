/// <summary>
/// 遊戲管理器
/// </summary>
public class GameManager : Singleton<GameManager>
{
    /// <summary>遊戲狀態</summary>
    public EnumGameState State { get; set; }
}
