/*
 * Keeps the camera's timer off while a 3, 2, 1 countdown shows, one second per number, then clears
 * the text and tells the camera to start the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class StartGameScript : MonoBehaviour
{
    public TextMeshProUGUI CountDownText;
    public CameraMovingScript cam;
    // Start is called before the first frame update
    void Start()
    {
        // Stopped in Start so no time runs during the countdown coroutine.
        cam.RunTimer = false;
        StartCoroutine(StartGame());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator StartGame()
    {
        CountDownText.text = "3";
        yield return new WaitForSeconds(1f);
        CountDownText.text = "2";
        yield return new WaitForSeconds(1f);
        CountDownText.text = "1";
        yield return new WaitForSeconds(1f);
        CountDownText.text = string.Empty;
        cam.StartGame();
        

    }

}
