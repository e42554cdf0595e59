// The start: does the engine's part, as Unity would. Builds the scene's objects as the inspector
// fills them, then runs frames about 60 a second through the engine stand-in until Esc.
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.PostProcessing;

var audioObject = new GameObject("AudioManager");
// Inactive so AddComponent does not yet wake AudioManager; turning it on after sounds is filled
// sends Awake, which the audio test shows giving each sound its own source.
audioObject.SetActive(false);
var audio = audioObject.AddComponent<AudioManager>();
audio.sounds = new[] { new Sound { name = "BGM1", clip = new AudioClip { name = "BGM1" }, volume = 1, pitch = 1, loop = true } };
audioObject.SetActive(true);

// The factory caches one material per shader name, and its Dispose at the end queues them for
// destruction.
var factory = new MaterialFactory();
var wheel = new GameObject("Wheel");
wheel.AddComponent<Rigidbody>();
var renderer = wheel.AddComponent<Renderer>();
renderer.material = factory.Get("Standard");
var controller = wheel.AddComponent<ExampleWheelController>();
controller.acceleration = 300;
controller.motionVectorRenderer = renderer;

new GameObject("GameLogic").AddComponent<GameLogic>();

Console.WriteLine("Up and Down spin the wheel; Esc quits.");
int motionAmount = Shader.PropertyToID("_MotionAmount");
var clock = Stopwatch.StartNew();
double last = 0, printed = 0;
while (true)
{
    // Console keys arrive as presses, not holds, so a key counts as held only for the frame in
    // which its press or auto-repeat is read; default stands for no key.
    var key = Console.KeyAvailable ? Console.ReadKey(true).Key : default;
    if (key == ConsoleKey.Escape)
        break;
    Input.SetKey(KeyCode.UpArrow, key == ConsoleKey.UpArrow);
    Input.SetKey(KeyCode.DownArrow, key == ConsoleKey.DownArrow);
    // The frame time is the real seconds since the last frame, sleep included; the first frame
    // counts from the clock's start.
    double now = clock.Elapsed.TotalSeconds;
    Engine.RunFrame((float)(now - last));
    last = now;
    if (now - printed >= 1)
    {
        printed = now;
        var camera = Singleton<CameraManager>.Instance.transform.position;
        var playing = audio.sounds.Where(sound => sound.source.isPlaying).Select(sound => sound.name);
        Console.WriteLine($"state {Singleton<GameManager>.Instance.State}, camera ({camera.x:F1}, {camera.y:F1}, {camera.z:F1}), " +
            $"playing [{string.Join(", ", playing)}], motion amount {renderer.material.GetFloat(motionAmount):F2}");
    }
    Thread.Sleep(16);
}
factory.Dispose();
