/// <summary>
/// 菇靈管理
/// </summary>
public class MushroomManager : Singleton<MushroomManager>
{
}
