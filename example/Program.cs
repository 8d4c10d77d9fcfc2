// The start: does the engine's part, playing half a second a line read.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

var cam = new CameraMovingScript();
var countDown = new TextMeshProUGUI();
new StartGameScript { cam = cam, CountDownText = countDown };
var settings = new SettingsManager { Soundtoggle = new Toggle() };
// args[0] gives the block count, and every later argument gives one prefab name.
new SpawnBlocks { NumToSpawn = int.Parse(args[0]), blocksprefab = args.Skip(1).Select(n => new GameObject { name = n }).ToArray() };
var count = new AddCountScript { PresentCount = 10 };
new ThrowScript { projectile = new[] { new GameObject { name = "Present", components = { new Rigidbody() } } }, SpawnPoint = cam.transform, bulletSpeed = 20, CountScript = count };
for (string line; (line = Console.ReadLine()) != null;)
{
    string[] words = line.Split(' ');
    // Touches are cleared for each line, so a tap's Began touch lasts one frame.
    Input.touches = new Touch[0];
    if (words[0] == "tap")
    {
        Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
        // A line "tap x y" sets the pointer to screen point (x, y).
        Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
    }
    // The toggle flips before SoundToggle runs, so SoundToggle sees the new isOn.
    if (line == "sound")
    {
        settings.Soundtoggle.isOn = !settings.Soundtoggle.isOn;
        settings.SoundToggle();
    }
    // Each line read is one half-second frame.
    MonoBehaviour.PlayFrame(0.5f);
    Console.WriteLine($"'{countDown.text}' camera z {cam.transform.position.z} presents {count.PresentCount} volume {AudioListener.volume}");
}
// After input ends, lists every clone made by Instantiate; the velocity prints blank for a clone
// without a Rigidbody.
foreach (var o in UnityEngine.Object.Instantiated)
{
    Console.WriteLine($"{o.name} {o.transform.position} {o.GetComponent<Rigidbody>()?.velocity}");
}
