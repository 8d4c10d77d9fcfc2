/*
 * Restores the saved mute choice when the scene starts and stores a new one whenever SoundToggle
 * runs, setting AudioListener.volume from it. A checked toggle means sound is off, and the
 * "volume" key holds 0 for muted and 1 for audible.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsManager : MonoBehaviour
{
    public Toggle Soundtoggle;
    public int volume;

    private int firstload;
    // Start is called before the first frame update
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so 0 here marks the first run, and sound
        // then defaults to on.
        firstload = PlayerPrefs.GetInt("firstload");
        if (firstload == 0)
        {
            volume = 1;
            PlayerPrefs.SetInt("volume", 1);
        }
        else
        {
            volume = PlayerPrefs.GetInt("volume");
        }

        if (volume == 0)
        {
            Soundtoggle.isOn = true;
            AudioListener.volume = 0;
            Debug.Log("Off");
            PlayerPrefs.SetInt("firstload", 1);

        }
        else
        {
            PlayerPrefs.SetInt("firstload", 1);
            Soundtoggle.isOn = false;
            AudioListener.volume = 1;
            Debug.Log("On"); 
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SoundToggle()
    {
        if (Soundtoggle.isOn == true)
        {
            Debug.Log("Off");
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("volume", 0);
        }
        else
        {
            Debug.Log("On");
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("volume", 1);
        }
     
    }
}
