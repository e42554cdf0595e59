/// <summary>
/// 樹靈管理
/// </summary>
public class TreeManager : Singleton<TreeManager>
{
}
