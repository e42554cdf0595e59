/*
 * Keeps a static AudioManager instance and gives each configured Sound its own AudioSource on this
 * object, copying clip, volume, pitch, loop and mute onto it. Sounds are then started or stopped
 * by name. Start launches "BGM1", and RandomPlay plays a random in-game clip unless _isMute is
 * set, a flag that muteCheck copies from _isEmptyOn.
 */
using UnityEngine;
using System;

[Serializable]
public class Sound
{
    public string name;
    public AudioClip clip;
    [Range(0, 1)] public float volume;
    [Range(0.1f, 3f)] public float pitch;
    public bool loop;
    [HideInInspector] public AudioSource source;
    public bool mute = false;
}

public class AudioManager : MonoBehaviour
{
    public static AudioManager Instance;
    public Sound[] sounds;

    public bool _isBGM1On;
    public bool _isBGM2On;
    public bool _isEmptyOn;
    public bool _isMute;

    void Awake()
    {
        if(Instance == null)
        {
            Instance = this;
        }
        else if(Instance != this)
        {
            Destroy(gameObject);
        }
        foreach (Sound sound in sounds)
        {
            // Each Sound gets a separate AudioSource so several clips can play at once; Play and
            // Mute rely on this source having been assigned here.
            sound.source = gameObject.AddComponent<AudioSource>();
            sound.source.clip = sound.clip;
            sound.source.volume = sound.volume;
            sound.source.pitch = sound.pitch;
            sound.source.loop = sound.loop;
            sound.source.mute = sound.mute;
        }
    }

    
   void Start ()
    {
        Play("BGM1");
        _isBGM1On = true;
    }
	
    public void Play (string name)
    {
        // A linear search by exact name: with duplicate names the first match wins, and an unknown
        // name returns without doing anything.
        Sound s = Array.Find(sounds, sound => sound.name == name);
        if(s == null)
        {
            return;
        }
        s.source.Play();
    }
    public void Mute (string name)
    {
        Sound s = Array.Find(sounds, sound => sound.name == name);
        if (s == null)
        {
            return;
        }
        // This stops playback rather than setting mute, so a later Play starts the clip again from
        // its beginning.
        s.source.Stop();
    }

    public void RandomPlay()
    {
        if (!_isMute)
        {
            // The int overload excludes the upper bound, so this picks 1 to 13; for example, 7
            // plays "Final_ingame_7".
            int random_sound = UnityEngine.Random.Range(1,14);
            Play("Final_ingame_" + random_sound);
        }
    }

    public void muteCheck()
    {
        if (_isEmptyOn == true)
        {
            _isMute = true;
        }else
        {
            _isMute = false;
        }
    }
}
