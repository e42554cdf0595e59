/// <summary>
/// 竹靈管理
/// </summary>
public class BambooManager : Singleton<BambooManager>
{
}
