/// <summary>
/// 關卡管理
/// </summary>
public class LevelManager : Singleton<LevelManager>
{
}
