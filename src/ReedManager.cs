/// <summary>
/// 蘆葦管理
/// </summary>
public class ReedManager : Singleton<ReedManager>
{
}
