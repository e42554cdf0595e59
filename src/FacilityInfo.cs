using UnityEngine;

/// <summary>
/// 建設狀態信息
/// </summary>
public class FacilityInfo
{
    /// <summary>
    /// 等級
    /// </summary>
    public readonly int Level;

    /// <summary>
    /// 當前功能
    /// </summary>
    public readonly string CurFunc;

    /// <summary>
    /// 下一階段功能
    /// </summary>
    public readonly string NextFunc;

    /// <summary>
    /// 下一階段費用
    /// </summary>
    public readonly string NextCost;

    /// <summary>
    /// Leaves Level at 0 and the strings null. The fields are readonly, so real values come only
    /// from the other constructor.
    /// </summary>
    public FacilityInfo() { }

    /// <summary>
    /// NextCost is kept as text, not a number.
    /// </summary>
    public FacilityInfo(int level,string curFunc, string nextFunc, string nextCost)
    {
        Level = level;
        CurFunc = curFunc;
        NextFunc = nextFunc;
        NextCost = nextCost;
    }
}
