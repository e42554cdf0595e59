/// <summary>
/// 雜念系統管理
/// </summary>
public class DistractionManager : Singleton<DistractionManager>
{
}
