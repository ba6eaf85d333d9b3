/*
 * Clicking this object's collider hides both no-internet objects and reloads SampleScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Obratno_v_glavnoe_menu : MonoBehaviour
{
    public GameObject Net_interneta;
    public GameObject Net_interneta2;
    void Start()
    {
        
    }
    void Update()
    {
        
    }
    private void OnMouseDown()
    {
        Net_interneta.SetActive(false);
        Net_interneta2.SetActive(false);
        SceneManager.LoadScene("SampleScene");
    }
}
