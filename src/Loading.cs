/*
 * Sends each visit to this loading scene on to the next scene in the game's sequence. Start
 * launches a coroutine that waits 1.5 seconds and reads the shared counter SceneLwl.chislo_wait.
 * It then sets any static state the target scene reads, requests that scene and increments the
 * counter. A caller that needs a particular target sets the counter just before loading this
 * scene; otherwise the increment picks the next step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
    public int speed;
    void Start()
    {
        StartCoroutine(Wait_5_Seconds());
    }
    void Update()
    {
        // Turns around the negative z axis by speed degrees per second, since the step is scaled
        // by frame time; speed 90 gives a quarter turn each second.
        transform.Rotate(Vector3.back * Time.deltaTime * speed);
    }
    public IEnumerator Wait_5_Seconds()
    {
        print("Корутина работает");
        yield return new WaitForSeconds(1.5f);
        print("Корутина работает2");
        // Only one branch can match, because the counter is not changed until after the last
        // check; values outside 1 to 14 load nothing.
        if (SceneLwl.chislo_wait == 1 ) {
            SceneManager.LoadScene("Laboratory");
        }
        if (SceneLwl.chislo_wait == 2 ) {
            SceneManager.LoadScene("Reshenie_urawlnenih");
        }
        if (SceneLwl.chislo_wait == 3 ) {
            SceneManager.LoadScene("Reshenie_Urawnenih2");
        }
        if (SceneLwl.chislo_wait == 4 ) {
            chisl.chislo = 28;
            SceneManager.LoadScene("Laboratory");
        }
        if(SceneLwl.chislo_wait == 5 ) {
            urawn3.number = 0;
            SceneManager.LoadScene("Reshenie_urawnenih3");
        }
        if(SceneLwl.chislo_wait == 6 ) {
            chisl.chislo = 48;
            SceneManager.LoadScene("Laboratory");
        }
        if(SceneLwl.chislo_wait == 7 ) {
            Konez.chislo = 2;
            SceneManager.LoadScene("The_End");
        }
        if(SceneLwl.chislo_wait == 8 ) {
            urawn4.number = 0;
            SceneManager.LoadScene("Reshenie_urawnenih4");
        }
        if(SceneLwl.chislo_wait == 9 ) {
            chisl.otpor = true;
            chisl.chislo = 102;
            SceneManager.LoadScene("Laboratory");
        }
        if(SceneLwl.chislo_wait == 10 ) {
            urawn6.number = 0;
            SceneManager.LoadScene("Reshenie_urawnenih5");
        }
        if(SceneLwl.chislo_wait == 11 ) {
            chisl.otpor = true;
            chisl.chislo = 167;
            SceneManager.LoadScene("Laboratory");
        }
        if(SceneLwl.chislo_wait == 12 ) {
            chisl.otpor = true;
            chisl.chislo = 153;
            SceneManager.LoadScene("Laboratory");
        }
        if(SceneLwl.chislo_wait == 13 ) {
            chisl.otpor = true;
            chisl.chislo = 102;
            Konez.chislo = 3;
            SceneManager.LoadScene("The_End");
        }
        if(SceneLwl.chislo_wait == 14 ) {
            chisl.otpor = true;
            chisl.chislo = 102;
            Konez.chislo = 4;
            SceneManager.LoadScene("The_End");
        }
        // Runs even after a load has been requested, because LoadScene completes on a later frame;
        // for example 4 becomes 5, so the next visit resets urawn3.number and opens
        // Reshenie_urawnenih3.
        SceneLwl.chislo_wait++;
    }
}
public static class SceneLwl
{
    /// <summary>
    /// Starts at 1, so the first visit opens Laboratory.
    /// </summary>
    public static int chislo_wait = 1;
}
