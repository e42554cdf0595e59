/*
 * Moves the camera each frame toward a pose chosen by the current game state. CameraDefine holds
 * the world positions and Euler rotations for each scene, and the Watch state uses the pose stored
 * by SetWatch instead. With Smooth on, the camera eases toward the target; with it off, it snaps.
 * Handlers added to ArrivedEvents fire once the camera comes within one unit of the target
 * position and are then cleared.
 */
using UnityEngine;
using System;

public static class CameraDefine
{
    /// <summary>主界面</summary>
    public static Vector3 POS_MAIN = new Vector3(-11, 329, 1693);
    /// <summary>
    /// Euler angles are in degrees, which Unity applies in the order Z, X, Y.
    /// </summary>
    public static Quaternion ROT_MAIN = Quaternion.Euler(6, -195, 0);

    /// <summary>花園</summary>
    public static Vector3 POS_GARDEN = new Vector3(-699, 766, 1362);
    public static Quaternion ROT_GARDEN = Quaternion.Euler(27, -219, 0);

    /// <summary>水車</summary>
    public static Vector3 POS_WATERWHEEL = new Vector3(-433, 273, 517);
    public static Quaternion ROT_WATERWHEEL = Quaternion.Euler(17.33f, -228, 0);

    /// <summary>池塘</summary>
    public static Vector3 POS_POND = new Vector3(353, 771, 700);
    public static Quaternion ROT_POND = Quaternion.Euler(84, 182, 0);

    /// <summary>內部寺廟</summary>
    public static Vector3 POS_INSIDETEMPLE = new Vector3(4000, 0, 0);
    /// <summary>
    /// Identity means no rotation; Update uses this pose for both the InsideTemple and
    /// StartZenPractice states.
    /// </summary>
    public static Quaternion ROT_INSIDETEMPLE = Quaternion.identity;

    /// <summary>寺廟</summary>
    public static Vector3 POS_TEMPLE = new Vector3(310, 300, -290);
    public static Quaternion ROT_TEMPLE = Quaternion.Euler(12, 180, 0);

    /// <summary>竹靈</summary>
    public static Vector3 POS_BAMBOO = new Vector3(560, 404, 774);
    public static Quaternion ROT_BAMBOO = Quaternion.Euler(34, 143, 0);

    /// <summary>花靈</summary>
    public static Vector3[] POS_FLOWER = new Vector3[]{ new Vector3(405, 157, 1244), new Vector3(-255, 379, 132), new Vector3(305, 541, 156)};
    public static Quaternion[] ROT_FLOWER = new Quaternion[]{ Quaternion.Euler(39, 179, 0), Quaternion.Euler(58, 106, 0), Quaternion.Euler(43, 180, 0)};

    /// <summary>菇靈</summary>
    public static Vector3[] POS_MUSHROOM = new Vector3[]{new Vector3(560, 114, 1036), new Vector3(356, 251, 328), new Vector3(865, 94, 1127)};
    public static Quaternion[] ROT_MUSHROOM = new Quaternion[]{Quaternion.Euler(49, 33, 0), Quaternion.Euler(47, 143, 0), Quaternion.Euler(24.2f, 227, 0)};

    /// <summary>樹靈</summary>
    public static Vector3[] POS_TREE = new Vector3[]{new Vector3(-476, 501, -589), new Vector3(515, 370, 1339), new Vector3(405, 477, 320)};
    public static Quaternion[] ROT_TREE = new Quaternion[]{Quaternion.Euler(45, 295, 0), Quaternion.Euler(49, -176, 0), Quaternion.Euler(30, 140, 0)};

    /// <summary>蘆葦靈</summary>
    public static Vector3[] POS_REED = new Vector3[]{new Vector3(257.7f, 232.8f, 700), new Vector3(-571, 395, 205), new Vector3(-57, 317.5f, 1076)};
    public static Quaternion[] ROT_REED = new Quaternion[]{Quaternion.Euler(37, 170, 0), Quaternion.Euler(47, 125, 0), Quaternion.Euler(48, 157, 0)};

    /// <summary>櫻靈</summary>
    public static Vector3[] POS_SAKURA = new Vector3[]{new Vector3(-427, 754, 218), new Vector3(535, 466, 386), new Vector3(485, 540, 757)};
    public static Quaternion[] ROT_SAKURA = new Quaternion[]{Quaternion.Euler(49, 165, 0), Quaternion.Euler(34, 12, 0), Quaternion.Euler(20, 150, 0)};

}

/// <summary>
/// 攝影機管理器
/// </summary>
public class CameraManager : Singleton<CameraManager>
{
    /// <summary>慢慢移動</summary>
    public bool Smooth { get; set; }

    /// <summary>自訂ＸＹＺ</summary>
    private Vector3 _watchPos;

    /// <summary>自訂Ｑ</summary>
    private Quaternion _watchRot;

    /// <summary>偏移速度</summary>
    [SerializeField]
    private float _moveSpeed = 4;

    /// <summary>旋轉速度</summary>
    [SerializeField]
    private float _rotateSpeed = 4;

    /// <summary>到達時事件</summary>
    public event Action ArrivedEvents;

    /// <summary>設定先決調校值</summary>
    private void Awake()
    {
        // Easing is on by default; setting Smooth to false makes Update snap straight to the
        // target every frame.
        Smooth = true;
    }

	/// <summary>更新位置</summary>
	private void Update ()
    {
        // States the switch does not list keep these defaults, so the camera heads to the world
        // origin with no rotation.
        Vector3 pos = Vector3.zero;
        Quaternion rot = Quaternion.identity;

        switch (Singleton<GameManager>.Instance.State)
        {
            case EnumGameState.Main:
                pos = CameraDefine.POS_MAIN;
                rot = CameraDefine.ROT_MAIN;
                break;
            case EnumGameState.Garden:
                pos = CameraDefine.POS_GARDEN;
                rot = CameraDefine.ROT_GARDEN;
                break;
            case EnumGameState.WaterWheel:
                pos = CameraDefine.POS_WATERWHEEL;
                rot = CameraDefine.ROT_WATERWHEEL;
                break;
            case EnumGameState.Pond:
                pos = CameraDefine.POS_POND;
                rot = CameraDefine.ROT_POND;
                break;
            case EnumGameState.Temple:
                pos = CameraDefine.POS_TEMPLE;
                rot = CameraDefine.ROT_TEMPLE;
                break;
            case EnumGameState.InsideTemple:
                pos = CameraDefine.POS_INSIDETEMPLE;
                rot = CameraDefine.ROT_INSIDETEMPLE;
                break;
            case EnumGameState.StartZenPractice:
                pos = CameraDefine.POS_INSIDETEMPLE;
                rot = CameraDefine.ROT_INSIDETEMPLE;
                break;
            case EnumGameState.Watch:
                // This uses the pose stored by a SetWatch overload; before any call, both fields
                // hold their default values.
                pos = _watchPos;
                rot = _watchRot;
                break;
        }

        // 設定攝影機的位置
        if (Smooth)
        {
            // Lerp covers a fixed fraction of the remaining gap each frame, which gives an
            // ease-out. At 60 fps with speed 4 the fraction is about 0.067, so a 300-unit gap
            // shrinks to about 280 after one frame; a fraction above 1 is clamped, so the camera
            // lands exactly.
            CacheTF.position = Vector3.Lerp(CacheTF.position, pos, Time.deltaTime * _moveSpeed);
            CacheTF.rotation = Quaternion.Slerp(CacheTF.rotation, rot, Time.deltaTime * _rotateSpeed);
        }
        else
        {
            CacheTF.position = pos;
            CacheTF.rotation = rot;
        }
        
        // 當到達定點值時
        if (Vector3.Distance(CacheTF.position, pos) <= 1f && ArrivedEvents != null)
        {
            // Only position is checked, not rotation. The handlers run once and the event is then
            // nulled, so a subscriber must add itself again to hear about the next arrival.
            ArrivedEvents.Invoke();
            ArrivedEvents = null;
        }
    }


    /// <summary>設定自訂位置</summary>
    public void SetWatch(Vector3 pos, Quaternion rot)
    {
        _watchPos = pos;
        _watchRot = rot;
    }

    /// <summary>設定自訂位置</summary>
    public void SetWatch(Vector3 pos)
    {
        _watchPos = pos;
        // Keeps the camera's rotation at the moment of the call as the watch rotation.
        _watchRot = transform.rotation;
    }

    /// <summary>設定自訂位置</summary>
    public void SetWatch(Quaternion rot)
    {
        // Keeps the camera's position at the moment of the call as the watch position.
        _watchPos = transform.position;
        _watchRot = rot;
    }

}
