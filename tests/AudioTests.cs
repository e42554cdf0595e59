/*
 * Checks AudioManager from start to finish. Its sounds are set while the object is inactive, so
 * turning it on builds one source per sound. The first frame then starts the background track, and
 * the test goes on through name lookup, muting, random play and a second manager that destroys
 * itself.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AudioTests
{
    [Fact]
    public void AudioManagerPlaysStopsAndPicksByName()
    {
        var go = new GameObject("AudioManager");
        go.SetActive(false);
        var audio = go.AddComponent<AudioManager>();
        var bgm = new Sound { name = "BGM1", clip = new AudioClip(), volume = 0.5f, pitch = 1.5f, loop = true, mute = true };
        audio.sounds = Enumerable.Range(1, 13).Select(i => new Sound { name = "Final_ingame_" + i }).Prepend(bgm).ToArray();
        go.SetActive(true);
        Assert.Equal(14, audio.sounds.Select(sound => sound.source).Distinct().Count());
        Assert.Same(bgm.clip, bgm.source.clip);
        Assert.Equal((0.5f, 1.5f, true, true), (bgm.source.volume, bgm.source.pitch, bgm.source.loop, bgm.source.mute));

        Engine.RunFrame(1 / 60f);
        Assert.Equal(new[] { "BGM1" }, Playing(audio));
        Assert.True(audio._isBGM1On);
        audio.Play("Unknown");
        Assert.Equal(new[] { "BGM1" }, Playing(audio));
        audio.Mute("BGM1");
        Assert.Empty(Playing(audio));

        // With _isEmptyOn set, muteCheck leaves RandomPlay silent; once it is cleared, exactly one
        // of the thirteen Final_ingame tracks plays.
        audio._isEmptyOn = true;
        audio.muteCheck();
        audio.RandomPlay();
        Assert.Empty(Playing(audio));
        audio._isEmptyOn = false;
        audio.muteCheck();
        audio.RandomPlay();
        Assert.Matches("^Final_ingame_([1-9]|1[0-3])$", Assert.Single(Playing(audio)));

        var duplicate = new GameObject("AudioManager");
        duplicate.SetActive(false);
        duplicate.AddComponent<AudioManager>().sounds = new Sound[0];
        duplicate.SetActive(true);
        // The duplicate is still alive after Awake and is gone only once a frame has run, which
        // leaves the first manager as Instance.
        Assert.True(duplicate);
        Engine.RunFrame(1 / 60f);
        Assert.False(duplicate);
        Assert.Same(audio, AudioManager.Instance);
    }

    static string[] Playing(AudioManager audio) => audio.sounds.Where(sound => sound.source.isPlaying).Select(sound => sound.name).ToArray();
}
