/*
 * Serializable tuning data for crops whose fields are set in the Unity inspector and exposed
 * read-only. PlantCropInfo is a struct holding growth seconds and energy values, while
 * PondCropInfo is a class that also carries a pond type and an array of per-crop energies.
 */
using UnityEngine;
using System;

/// <summary>
/// 作物資訊
/// </summary>
[Serializable]
public struct PlantCropInfo
{
    /// <summary>
    /// Being a struct, PlantCropInfo is copied on assignment, so each copy holds its own values.
    /// </summary>
    [SerializeField]
    private float _cropSeconds;

    [SerializeField]
    private int _cropDefaultEnergy;

    [SerializeField]
    private float _cropUpEnergyPerStage;

    /// <summary>作物應有秒數</summary>
    public float CropSeconds { get { return _cropSeconds; } }

    /// <summary>作物能量</summary>
    public int CropDefaultEnergy { get { return _cropDefaultEnergy; } }

    /// <summary>作物能量增量</summary>
    public float CropUpEnergyPerStage { get { return _cropUpEnergyPerStage; } }
}

[Serializable]
public class PondCropInfo
{
    [SerializeField]
    private EnumPondType _type;

    [SerializeField]
    private int _cropDefaultEnergy;

    [SerializeField]
    private float _cropUpEnergyPerStage;

    /// <summary>
    /// CropEnergys hands out this same array, so callers can change its elements even though the
    /// property has no setter.
    /// </summary>
    [SerializeField]
    private int[] _cropEnergys;

    /// <summary>作物能量</summary>
    public int CropDefaultEnergy { get { return _cropDefaultEnergy; } }

    /// <summary>作物能量增量</summary>
    public float CropUpEnergyPerStage { get { return _cropUpEnergyPerStage; } }

    /// <summary>作物類型</summary>
    public EnumPondType Type { get { return _type; } }

    /// <summary>作物的能量</summary>
    public int[] CropEnergys { get { return _cropEnergys; } }
}
