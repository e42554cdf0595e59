/*
 * Checks that GameLogic's first frame creates exactly one of each manager and leaves the game on
 * the main view, and that PathDefine builds the pond path from the type's name.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void GameLogicStartsOnTheMainView()
    {
        new GameObject("GameLogic").AddComponent<GameLogic>();
        Engine.RunFrame(1 / 60f);
        int arrivals = 0;
        Singleton<CameraManager>.Instance.ArrivedEvents += () => arrivals++;
        // 300 frames of 1/60 s give the camera five seconds to reach the main spot, raising
        // ArrivedEvents once on the way.
        for (int frame = 0; frame < 300; frame++)
            Engine.RunFrame(1 / 60f);

        Assert.Equal(EnumGameState.Main, Singleton<GameManager>.Instance.State);
        foreach (var manager in new[] { typeof(Pond), typeof(EnergyManager), typeof(GameManager), typeof(WaterWheel), typeof(BambooManager), typeof(MushroomManager),
            typeof(ReedManager), typeof(TreeManager), typeof(SakuraManager), typeof(FlowerManager), typeof(LevelManager), typeof(DistractionManager) })
            Assert.Single(Object.FindObjectsOfType(manager));
        Assert.True(Vector3.Distance(Singleton<CameraManager>.Instance.transform.position, CameraDefine.POS_MAIN) <= 1f);
        Assert.Equal(1, arrivals);
    }

    [Fact]
    public void PondPathRepeatsTheTypeName()
    {
        Assert.Equal("Pond/Lotus/Lotus", PathDefine.GetPondPath(EnumPondType.Lotus));
    }
}
