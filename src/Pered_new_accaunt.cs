/*
 * Clicking this object's collider plays a sound, shows the Pole_new_accaunt object and hides
 * New_Accaunt and Other_New_Accaunt, switching the menu to the account form.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pered_new_accaunt : MonoBehaviour
{
    public GameObject New_Accaunt;
    public GameObject Other_New_Accaunt;
    public GameObject Pole_new_accaunt;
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
        kolonka.PlayOneShot(Zwuk, 1);
        Debug.Log("работает");
        Pole_new_accaunt.SetActive(true);
        New_Accaunt.SetActive(false);
        Other_New_Accaunt.SetActive(false);
    }
}
