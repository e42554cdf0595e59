/// <summary>
/// 花靈管理
/// </summary>
public class FlowerManager : Singleton<FlowerManager>
{
}
