/*
 * Entry component for the game. On Awake it loads data, initializes each manager singleton in a
 * fixed order and sets up ads. On Start it subscribes an arrival handler to the camera and then
 * switches the game to the main state.
 */
using UnityEngine;

/// <summary>
/// Game Logic.
/// Game main process.
/// </summary>
public class GameLogic : MonoBehaviour
{
    /// <summary>
    /// Each Init goes through Singleton Instance, which finds or creates the component, so a
    /// manager exists even if none was placed in the scene.
    /// </summary>
    void Awake()
    {
        // 資料管理器
        DataManager.Load();

        // 池管理
        Singleton<Pond>.Instance.Init();

        // 能量管理
        Singleton<EnergyManager>.Instance.Init();

        // 遊戲管理器
        Singleton<GameManager>.Instance.Init();

        // 水車管理
        Singleton<WaterWheel>.Instance.Init();

        // 竹靈管理
        Singleton<BambooManager>.Instance.Init();

        // 菇靈管理
        Singleton<MushroomManager>.Instance.Init();

        // 蘆葦管理
        Singleton<ReedManager>.Instance.Init();

        // 樹靈管理
        Singleton<TreeManager>.Instance.Init();

        // 櫻花靈管理
        Singleton<SakuraManager>.Instance.Init();

        // 花靈管理
        Singleton<FlowerManager>.Instance.Init();

        // 關卡管理
        Singleton<LevelManager>.Instance.Init();

        // 雜念系統管理
        Singleton<DistractionManager>.Instance.Init();

        AdsSystem.Setup();
    }

    void Start ()
    {
        // 增加到達後觸發的事件
        Singleton<CameraManager>.Instance.ArrivedEvents += ArrivedHandler;
		
        // 前往主界面
        Singleton<GameManager>.Instance.State = EnumGameState.Main;
	}

    /// <summary>
    /// This handler is empty, and CameraManager clears the event after firing, so it runs only on
    /// the first arrival.
    /// </summary>
    void ArrivedHandler()
    {

    }
}
