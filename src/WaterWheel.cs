/// <summary>
/// 水車管理
/// </summary>
public class WaterWheel : Singleton<WaterWheel>
{
}
