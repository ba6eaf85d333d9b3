/*
 * Grades a four-field test in one pass. Each Reshenie_N_urawnenia_test method copies its field
 * into testN when the field isn't blank. Proverka_otvetov counts the matching tasks into
 * prav.pravilnost_otvetov. If all three tasks are right, the first reply shows and, after about
 * five seconds, Laboratory opens with chisl.chislo set to 15. Anything less shows the second reply
 * and, after the same wait, sets Konez.chislo to 1 and opens The_End.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Reshenie_urawnenih : MonoBehaviour
{
    [SerializeField]
    public GameObject PanelName;
    [SerializeField]
    public InputField Input1;
    [SerializeField]
    public InputField Input2;
    [SerializeField]
    public InputField Input3;
    [SerializeField]
    public InputField Input4;
    [SerializeField]
    public Text Urawnenie1;
    [SerializeField]
    public Text Urawnenie2;
    [SerializeField]
    public Text Urawnenie3;
    public string test1;
    public string test2;
    public string test3;
    public string test4;
    public GameObject Dialogg;
    [SerializeField]
    public GameObject Replika;
    [SerializeField]
    public GameObject Replika2;
    public AudioClip Zwuk;
    public AudioClip Zwuk_nepravilno;
    public AudioClip Zwuk_pravilno;
    public AudioSource kolonka;
    void Start()
    {
        Dialogg.SetActive(false);
    }
    void Update()
    {
        
    }
    /// <summary>
    /// A blank field returns early, so testN keeps the last non-blank text it received.
    /// </summary>
    public void Reshenie_1_urawnenia_test()
    {
        if (Input1.text == "")
        {
            Debug.Log("Одумайся!");
            return;
        }
        else
        {
            test1 = Input1.text;
        }
    }
    public void Reshenie_2_urawnenia_test()
    {
        if (Input2.text == "")
        {
            Debug.Log("Одумайся!");
            return;
        }
        else
        {
            test2 = Input2.text;
        }
    }
    public void Reshenie_3_urawnenia_test()
    {
        if (Input3.text == "")
        {
            Debug.Log("Одумайся!");
            return;
        }
        else
        {
            test3 = Input3.text;
        }
    }
    public void Reshenie_4_urawnenia_test()
    {
        if (Input4.text == "")
        {
            Debug.Log("Одумайся!");
            return;
        }
        else
        {
            test4 = Input4.text;
        }
    }
    public void Proverka_otvetov()
    {
        kolonka.PlayOneShot(Zwuk, 2);
        // Reset first, so repeated checks don't add to an older score.
        prav.pravilnost_otvetov = 0;
        if (test1 == "0")
        {
            prav.pravilnost_otvetov++;
        }
        if (test2 == "11")
        {
            prav.pravilnost_otvetov++;
        }
        // Fields 3 and 4 form one task whose two answers, 0 and 4, count in either order.
        if (test3 == "0" && test4 == "4" || test3 == "4" && test4 == "0")
        {
            prav.pravilnost_otvetov++;
        }
        // All three tasks are needed: for example 0, 11, 4, 4 scores 2 and fails.
        if(prav.pravilnost_otvetov == 3)
        {
            Dialogg.SetActive(true);
            Replika.SetActive(true);
            StartCoroutine(V_Laboratory());

        }

        else
        {
            Dialogg.SetActive(true);
            Replika2.SetActive(true);
            StartCoroutine(Wait_5_Seconds());



        }

    }
    public IEnumerator Wait_5_Seconds()
    {
        // The short delay lets the click sound play before the result sound.
        yield return new WaitForSeconds(0.25f);
        kolonka.PlayOneShot(Zwuk_nepravilno,2);
        print("Корутина работает");
        yield return new WaitForSeconds(5f);
        print("Корутина работает2");
        Konez.chislo = 1;
        SceneManager.LoadScene("The_End");
    }
    public IEnumerator V_Laboratory()
    {
        yield return new WaitForSeconds(0.25f);
        kolonka.PlayOneShot(Zwuk_pravilno, 2);
        print("Корутина работает");
        // Set before the wait, so Laboratory reads 15 once it opens.
        chisl.chislo = 15;
        yield return new WaitForSeconds(5f);
        print("Корутина работает2");
        SceneManager.LoadScene("Laboratory");
    }
}
/// <summary>
/// Number of tasks of the first test answered right.
/// </summary>
public static class prav
{
    /// <summary>
    /// Ranges from 0 to 3 and is reset on every check.
    /// </summary>
    public static int pravilnost_otvetov;
}
