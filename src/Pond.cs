/// <summary>
/// 池管理
/// </summary>
public class Pond : Singleton<Pond>
{
}
