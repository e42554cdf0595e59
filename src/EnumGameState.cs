/// <summary>
/// 遊戲狀態
/// </summary>
public enum EnumGameState
{
    /// <summary>主界面</summary>
    Main,

    /// <summary>花園</summary>
    Garden,

    /// <summary>水車</summary>
    WaterWheel,

    /// <summary>池塘</summary>
    Pond,

    /// <summary>寺廟</summary>
    Temple,

    /// <summary>內部寺廟</summary>
    InsideTemple,

    /// <summary>開始禪修</summary>
    StartZenPractice,

    /// <summary>自訂位置</summary>
    Watch,
}
