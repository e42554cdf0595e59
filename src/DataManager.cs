/// <summary>
/// 資料管理器
/// </summary>
public static class DataManager
{
    /// <summary>讀取資料</summary>
    public static void Load()
    {
    }
}
