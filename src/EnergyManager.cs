/// <summary>
/// 能量管理
/// </summary>
public class EnergyManager : Singleton<EnergyManager>
{
}
