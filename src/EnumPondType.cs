/// <summary>
/// 池塘作物類型
/// </summary>
public enum EnumPondType
{
    /// <summary>蓮花</summary>
    Lotus,
}
