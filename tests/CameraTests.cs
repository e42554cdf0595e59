/*
 * Drives CameraManager through GameManager's state one frame at a time. With Smooth off the camera
 * snaps to each state's CameraDefine spot; with it on the camera glides and raises ArrivedEvents.
 * SetWatch sets the spot used in the Watch state.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
    const float Frame = 1 / 60f;

    [Fact]
    public void CameraFollowsTheStateWatchAndArrival()
    {
        var game = Singleton<GameManager>.Instance;
        var camera = Singleton<CameraManager>.Instance;
        var tf = camera.transform;

        camera.Smooth = false;
        // StartZenPractice shares the inside-temple spot, and a value outside the enum gives the
        // origin with no rotation; the final Main entry checks that the camera leaves that
        // fallback.
        var spots = new (EnumGameState, Vector3, Quaternion)[]
        {
            (EnumGameState.Main, CameraDefine.POS_MAIN, CameraDefine.ROT_MAIN),
            (EnumGameState.Garden, CameraDefine.POS_GARDEN, CameraDefine.ROT_GARDEN),
            (EnumGameState.WaterWheel, CameraDefine.POS_WATERWHEEL, CameraDefine.ROT_WATERWHEEL),
            (EnumGameState.Pond, CameraDefine.POS_POND, CameraDefine.ROT_POND),
            (EnumGameState.Temple, CameraDefine.POS_TEMPLE, CameraDefine.ROT_TEMPLE),
            (EnumGameState.InsideTemple, CameraDefine.POS_INSIDETEMPLE, CameraDefine.ROT_INSIDETEMPLE),
            (EnumGameState.StartZenPractice, CameraDefine.POS_INSIDETEMPLE, CameraDefine.ROT_INSIDETEMPLE),
            ((EnumGameState)99, Vector3.zero, Quaternion.identity),
            (EnumGameState.Main, CameraDefine.POS_MAIN, CameraDefine.ROT_MAIN),
        };
        foreach (var (state, pos, rot) in spots)
        {
            game.State = state;
            Engine.RunFrame(Frame);
            Assert.Equal(pos, tf.position);
            Assert.Equal(rot, tf.rotation);
        }

        // Smooth: 4/60 of the gap a frame, the handlers called once on arrival, a long frame lands at once.
        camera.Smooth = true;
        game.State = EnumGameState.Garden;
        float gap = Vector3.Distance(CameraDefine.POS_MAIN, CameraDefine.POS_GARDEN);
        Engine.RunFrame(Frame);
        // Each frame closes 4·deltaTime of the gap, so at 1/60 s a frame leaves 56/60 of it,
        // checked to one decimal place.
        Assert.Equal(gap * (1 - 4 / 60f), Vector3.Distance(tf.position, CameraDefine.POS_GARDEN), 1);
        int arrivals = 0;
        camera.ArrivedEvents += () => arrivals++;
        // The loop stops at the first arrival, or after 600 frames, and until then the camera must
        // stay more than 1 unit away; one more frame afterwards must not raise the event again.
        for (int frame = 0; arrivals == 0 && frame < 600; frame++)
        {
            Assert.True(Vector3.Distance(tf.position, CameraDefine.POS_GARDEN) > 1f);
            Engine.RunFrame(Frame);
        }
        Assert.True(Vector3.Distance(tf.position, CameraDefine.POS_GARDEN) <= 1f);
        Engine.RunFrame(Frame);
        Assert.Equal(1, arrivals);
        game.State = EnumGameState.Pond;
        // At 4 × 0.5 = 2 the step covers more than the whole gap, and the camera lands exactly on
        // the spot.
        Engine.RunFrame(0.5f);
        Assert.Equal(CameraDefine.POS_POND, tf.position);

        // Watch: the three SetWatch forms.
        camera.Smooth = false;
        var watchPos = new Vector3(1, 2, 3);
        var watchRot = Quaternion.Euler(10, 20, 30);
        camera.SetWatch(watchPos, watchRot);
        game.State = EnumGameState.Watch;
        Engine.RunFrame(Frame);
        Assert.Equal((watchPos, watchRot), (tf.position, tf.rotation));
        game.State = EnumGameState.Main;
        Engine.RunFrame(Frame);
        // Position-only SetWatch leaves the rotation the camera has, ROT_MAIN here rather than the
        // earlier watchRot; rotation-only SetWatch then turns the camera while it stays in Watch.
        camera.SetWatch(watchPos);
        game.State = EnumGameState.Watch;
        Engine.RunFrame(Frame);
        Assert.Equal((watchPos, CameraDefine.ROT_MAIN), (tf.position, tf.rotation));
        camera.SetWatch(watchRot);
        Engine.RunFrame(Frame);
        Assert.Equal((watchPos, watchRot), (tf.position, tf.rotation));
    }
}
