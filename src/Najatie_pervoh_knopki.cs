/*
 * Drives the menu's play button. Hovering hides the Knopka_play object and leaving shows it again.
 * A click plays a sound and waits a quarter second. It then opens Sozdanie_akkaunta if
 * Net.isConnected is set, or shows both no-internet objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Najatie_pervoh_knopki : MonoBehaviour
{
    public GameObject Knopka_play;
    public GameObject Net_interneta;
    public GameObject Net_interneta2;
    public AudioClip Zwuk;
    public AudioSource kolonka;
    void Start()
    {
        
    }
    void Update()
    {
        
    }
    private void OnMouseDown()
    {
        StartCoroutine(Wait1Second());
        
    }
    private void OnMouseEnter()
    {
        Knopka_play.SetActive(false);
    }
    private void OnMouseExit()
    {
        Knopka_play.SetActive(true);
    }
    public IEnumerator Wait1Second()
    {
        kolonka.PlayOneShot(Zwuk, 1);
        // The delay lets the click sound start before the scene changes.
        yield return new WaitForSeconds(0.25f);
        if(Net.isConnected) {
            {
                
                    Debug.Log("игра");
                    Knopka_play.SetActive(false);
                    SceneManager.LoadScene("Sozdanie_akkaunta");
            }
        } else {
                Net_interneta.SetActive(true);
                Net_interneta2.SetActive(true);
        }
    }
}
