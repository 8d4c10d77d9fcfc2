/*
 * Builds scripts with new, runs them in half-second PlayFrame steps and checks countdown text,
 * camera and block positions, throws, and a sound setting kept across launches.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's state is static: each test reads only its own objects.
public class GameTests
{
    [Fact]
    public void CountdownHoldsTheCamera()
    {
        // RunTimer starts true, so z staying 0 in the loop below means the countdown holds the
        // camera back; the eighth frame must move it.
        var cam = new CameraMovingScript { RunTimer = true };
        var text = new TextMeshProUGUI();
        new StartGameScript { cam = cam, CountDownText = text };
        foreach (var shown in new[] { "3", "3", "2", "2", "1", "1", "" })
        {
            MonoBehaviour.PlayFrame(0.5f);
            Assert.Equal(shown, text.text);
            Assert.Equal(0, cam.transform.position.z);
        }
        MonoBehaviour.PlayFrame(0.5f);
        Assert.True(cam.transform.position.z > 0);
    }

    [Fact]
    public void BlocksSpawnAheadUnlikeTheirNeighbours()
    {
        new SpawnBlocks { NumToSpawn = 3, blocksprefab = new[] { new GameObject { name = "A" }, new GameObject { name = "B" } } };
        new SpawnBlocks { NumToSpawn = 2, blocksprefab = new[] { new GameObject { name = "C" } } };
        new SpawnBlocks { NumToSpawn = 3, blocksprefab = new GameObject[0] };
        MonoBehaviour.PlayFrame(0.5f);
        // Filtered by name because Instantiated also holds clones from other tests.
        var blocks = Object.Instantiated.Where(o => o.name == "A(Clone)" || o.name == "B(Clone)").ToList();
        // Blocks must sit 107.5 apart in z, starting from 8.57, compared as exact floats.
        Assert.Equal(new[] { 8.57f, 116.07f, 223.57f }, blocks.Select(o => o.transform.position.z));
        Assert.NotEqual(blocks[0].name, blocks[1].name);
        Assert.NotEqual(blocks[1].name, blocks[2].name);
        Assert.Equal(2, Object.Instantiated.Count(o => o.name == "C(Clone)"));
    }

    [Fact]
    public void ATapThrowsOnePresent()
    {
        var count = new AddCountScript { PresentCount = 5 };
        var thrower = new ThrowScript { projectile = new[] { new GameObject { name = "Gift", components = { new Rigidbody() } } }, SpawnPoint = new Transform(), bulletSpeed = 10, CountScript = count };
        // The screen centre gives the ray d = (0, 0, 960 / tan 30°), normalised to (0, 0, 1), so
        // speed 10 gives velocity (0, 0, 10).
        Input.mousePosition = new Vector3(540, 960, 0);
        Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
        MonoBehaviour.PlayFrame(0.5f);
        // A held touch must throw nothing more; Single fails if a second clone appears.
        Input.touches[0].phase = TouchPhase.Stationary;
        MonoBehaviour.PlayFrame(0.5f);
        var thrown = Object.Instantiated.Single(o => o.name == "Gift(Clone)");
        Assert.Equal(new Vector3(0, 0, 10), thrown.GetComponent<Rigidbody>().velocity);
        Assert.Equal(4, count.PresentCount);

        thrower.canThrowPresent = false;
        Input.touches[0].phase = TouchPhase.Began;
        MonoBehaviour.PlayFrame(0.5f);
        Assert.Equal(4, count.PresentCount);
    }

    [Fact]
    public void SoundChoiceIsSavedForTheNextLaunch()
    {
        // Resets the saved key so earlier runs leave no trace.
        PlayerPrefs.SetInt("firstload", 0);
        var toggle = new Toggle { isOn = true };
        var first = new SettingsManager { Soundtoggle = toggle };
        MonoBehaviour.PlayFrame(0.5f);
        // A second manager sharing the toggle is expected to switch it off in its Start.
        new SettingsManager { Soundtoggle = toggle };
        MonoBehaviour.PlayFrame(0.5f);
        Assert.False(toggle.isOn);

        toggle.isOn = true;
        // With the toggle on, SoundToggle must mute, and a new manager must read that choice back
        // as on.
        first.SoundToggle();
        Assert.Equal(0, AudioListener.volume);
        var next = new SettingsManager { Soundtoggle = new Toggle() };
        MonoBehaviour.PlayFrame(0.5f);
        Assert.True(next.Soundtoggle.isOn);
    }
}
