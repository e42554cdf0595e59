/// <summary>
/// 櫻花靈管理
/// </summary>
public class SakuraManager : Singleton<SakuraManager>
{
}
