/*
 * Builds resource paths under "Pond/"; a type named X gives "Pond/X/X".
 */
using UnityEngine;

/// <summary>
/// 路徑定義
/// </summary>
public static class PathDefine 
{
    public static string Path_Pond = "Pond/";

    /// <summary>傳回池塘路徑</summary>
    public static string GetPondPath(EnumPondType type)
    {
        string name = type.ToString();
        return Path_Pond + name + "/" + name;
    }
}
