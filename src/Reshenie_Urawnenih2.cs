/*
 * Runs the quadratic-equation stage, tracked in urawn.number across reloads of this scene. Start
 * shows the equation for stages 0 to 4, and Reshenie_urawnenia copies the two answer fields into
 * Otvet1 and Otvet2. Priverka_otwetow checks them after a quarter second, accepting the two roots
 * in either order. Each result shows Panel2 with a report, and Wait5 reloads the scene three
 * seconds later. A right answer at stage 4 goes to Loading instead, which opens Laboratory.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Reshenie_Urawnenih2 : MonoBehaviour
{

    [SerializeField]
    public InputField Input1;
    [SerializeField]
    public InputField Input2;
    [SerializeField]
    public InputField Input3;
    public string Otvet1;
    public string Otvet2;
    public GameObject Panel;
    public GameObject Panel2;
    [SerializeField]
    public Text Urawnenie;
    [SerializeField]
    public Text Otchet;
    public AudioClip Zwuk;
    public AudioClip Zwuk_nepravilno;
    public AudioClip Zwuk_pravilno;
    public AudioSource kolonka;
    /// <summary>
    /// Stages above 4 match no branch, leaving Panel2 and the text as they are set in the scene.
    /// </summary>
    void Start()
    {
        if(urawn.number == 0)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "5²+12²=x²";
        }
        if(urawn.number == 1)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x²+16x=-63";
        }
        if(urawn.number == 2)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x²-8x=-15";
        }
        if(urawn.number == 3)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "(2x+1)²=9";

        }
        if(urawn.number == 4)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "13x²+26x=39";
        }
    }
    void Update()
    {
        
    }
    /// <summary>
    /// A blank first field leaves Otvet1 at its previous value, and a blank second field returns
    /// early, so Otvet2 keeps its previous value too.
    /// </summary>
    public void Reshenie_urawnenia()
    {

        if (Input1.text == "")
        {
            Debug.Log("Одумайся!");
            
        }
        else
        {
            Otvet1 = Input1.text;
            
        }
        if (Input2.text == "")
        {
            Debug.Log("Одумайся!");
            return;
        }
        else
        {
            Otvet2 = Input2.text;
        }
    }
    /// <summary>
    /// Checks the stored answers, so Reshenie_urawnenia must have run for the current fields to
    /// count.
    /// </summary>
    public void Priverka_otwetow()
    {
        kolonka.PlayOneShot(Zwuk, 2);
        print(urawn.number);
        StartCoroutine(Prodoljenie());
    }
    public IEnumerator Prodoljenie()
    {
        yield return new WaitForSeconds(0.25f);
        if(urawn.number == 0){
            // 5²+12² is 169, so x is 13 or -13; matching is exact text.
            if (Otvet1 == "13" && Otvet2 == "-13" || Otvet1 == "-13" && Otvet2 == "13")
            {
                kolonka.PlayOneShot(Zwuk_pravilno,2);
                Panel2.SetActive(true);
                Otchet.text = "Запуск произведён успешно.";
                urawn.number++;
                print(urawn.number);
                StartCoroutine(Wait5());

            }
            else
            {
                kolonka.PlayOneShot(Zwuk_nepravilno,2);
                Panel2.SetActive(true);
                Otchet.text = "Ошибка. Подождите 5 секунд.";
                StartCoroutine(Wait5());
                
            }
        }
        else if(urawn.number == 1)
        {
            // x²+16x+63 is (x+7)(x+9), giving -7 and -9.
            if(Otvet1 == "-7" && Otvet2 == "-9" || Otvet1 == "-9" && Otvet2 == "-7" )
            {
                kolonka.PlayOneShot(Zwuk_pravilno, 2);
                Panel2.SetActive(true);
                Otchet.text = "Запуск произведён успешно.";
                urawn.number++;
                print(urawn.number);
                StartCoroutine(Wait5());

            } else
            {
                kolonka.PlayOneShot(Zwuk_nepravilno, 2);
                Panel2.SetActive(true);
                Otchet.text = "Ошибка. Подождите 5 секунд.";
                StartCoroutine(Wait5());

            }
        }
        else if(urawn.number == 2)
        {
            // x²-8x+15 is (x-3)(x-5), giving 3 and 5.
            if(Otvet1 == "3" && Otvet2 == "5" || Otvet1 == "5" && Otvet2 == "3")
            {
                kolonka.PlayOneShot(Zwuk_pravilno, 2);
                Panel2.SetActive(true);
                Otchet.text = "Запуск произведён успешно.";
                urawn.number++;
                print(urawn.number);
                StartCoroutine(Wait5());

            } else
            {
                kolonka.PlayOneShot(Zwuk_nepravilno, 2);
                Panel2.SetActive(true);
                Otchet.text = "Ошибка. Подождите 5 секунд.";
                StartCoroutine(Wait5());

            }
        }
        else if(urawn.number == 3)
        {
            // 2x+1 is 3 or -3, so x is 1 or -2.
            if(Otvet1 == "1" && Otvet2 == "-2" || Otvet1 == "-2" && Otvet2 == "1")
            {
                kolonka.PlayOneShot(Zwuk_pravilno, 2);
                Panel2.SetActive(true);
                Otchet.text = "Запуск произведён успешно.";
                urawn.number++;
                print(urawn.number);
                StartCoroutine(Wait5());

            } else
            {
                kolonka.PlayOneShot(Zwuk_nepravilno, 2);
                Panel2.SetActive(true);
                Otchet.text = "Ошибка. Подождите 5 секунд.";
                StartCoroutine(Wait5());

            }
        }
        else if (urawn.number == 4)
        {
            // Dividing by 13 gives x²+2x-3, which is (x-1)(x+3), so the roots are 1 and -3.
            if (Otvet1 == "1" && Otvet2 == "-3" || Otvet1 == "-3" && Otvet2 == "1")
            {
                kolonka.PlayOneShot(Zwuk_pravilno, 2);
                Panel2.SetActive(true);
                Otchet.text = "Запуск произведён успешно.";
                urawn.number++;
                print(urawn.number);
                // For counter 4, Loading sets chisl.chislo to 28 again before opening Laboratory.
                chisl.chislo = 28;
                SceneLwl.chislo_wait = 4;
                SceneManager.LoadScene("Loading");
                
            }
            else
            {
                kolonka.PlayOneShot(Zwuk_nepravilno, 2);
                Panel2.SetActive(true);
                Otchet.text = "Ошибка. Подождите 5 секунд.";
                StartCoroutine(Wait5());


            }
        }
    }
    public IEnumerator Wait5()
    {
        // After three seconds the reload makes Start read urawn.number, showing the next equation
        // after a right answer or the same one after a wrong answer.
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("Reshenie_Urawnenih2");

    }
}
/// <summary>
/// Stage of the quadratic equations, kept across the scene reloads.
/// </summary>
public static class urawn
{
    /// <summary>
    /// Defaults to 0; each right answer here adds one, and Wait3 of the cubic stage overwrites it
    /// with urawn3.number.
    /// </summary>
    public static int number;
}
