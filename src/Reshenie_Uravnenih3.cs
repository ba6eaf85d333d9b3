/*
 * Runs the cubic-equation stage, whose position is kept in urawn3.number across reloads of this
 * scene. Start shows the equation for stages 0 to 4, Reshenie_Urawnenia3 copies the three fields
 * into Otvet1 to Otvet3, and Proverka_Otwetow3 checks them after a short delay. A right answer
 * advances the stage. Right or wrong, Wait3 reloads the scene three seconds later so Start shows
 * the current equation. The last right answer sends play through Loading to Laboratory instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Reshenie_Uravnenih3 : MonoBehaviour
{
    [SerializeField]
    public InputField Input1;
    [SerializeField]
    public InputField Input2;
    [SerializeField]
    public InputField Input3;
    public string Otvet1;
    public string Otvet2;
    public string Otvet3;
    public GameObject Panel2;
    [SerializeField]
    public Text Urawnenie;
    [SerializeField]
    public Text Otchet;
    public AudioClip Zwuk;
    public AudioClip Zwuk_nepravilno;
    public AudioClip Zwuk_pravilno;
    public AudioSource kolonka;
    void Start()
    {
        // For stage 5 or more no branch matches, so Panel2 and the equation text keep their scene
        // values.
        if (urawn3.number == 0)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x³=8";
        }
        if (urawn3.number == 1)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x³+x²=6x";
        }
        if (urawn3.number == 2)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x³-x²-x+1=0";
        }
        if (urawn3.number == 3)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x³+2x²-9x-18=0";

        }
        if (urawn3.number == 4)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x³-2x²-5x+6=0";
        }
    }
    void Update()
    {

    }
    public void Reshenie_Urawnenia3()
    {

        // An empty field clears its answer, since some equations need fields left empty.
        if (Input1.text == "")
        {
            Debug.Log("Одумайся!");
            Otvet1 = "";

        }
        else
        {
            Otvet1 = Input1.text;

        }
        if (Input2.text == "")
        {
            Debug.Log("Одумайся!");
            Otvet2 = "";

        }
        else
        {
            Otvet2 = Input2.text;

        }
        if (Input3.text == "")
        {
            Debug.Log("Одумайся!");
            Otvet3 = "";

        }
        else
        {
            Otvet3 = Input3.text;
        }
    }
    /// <summary>
    /// Checks whatever Otvet1 to Otvet3 hold, so Reshenie_Urawnenia3 has to run first for edits to
    /// count.
    /// </summary>
    public void Proverka_Otwetow3()
    {
        kolonka.PlayOneShot(Zwuk, 1);
        StartCoroutine(Prodoljenie());
        print(urawn3.number);
    }
    public IEnumerator Prodoljenie()
    {
        // The quarter-second delay lets the click sound play before the result sound.
        yield return new WaitForSeconds(0.25f);
        if (urawn3.number == 0)
        {
            // && binds tighter than ||, so each clause is one full arrangement: x³=8 has the
            // single root 2, accepted in any one field with the other two blank.
            if (Otvet1 == "2" && Otvet3 == "" && Otvet2 == "" || Otvet1 == "" && Otvet3 == "2" && Otvet2 == "" || Otvet1 == "" && Otvet3 == "" && Otvet2 == "2")
            {
                kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                Panel2.SetActive(true);
                Otchet.text = "Запуск произведён успешно.";
                urawn3.number++;
                print(urawn3.number);
                StartCoroutine(Wait3());

            }
            else
            {
                kolonka.PlayOneShot(Zwuk_nepravilno, 2f);
                Panel2.SetActive(true);
                Otchet.text = "Ошибка. Подождите 5 секунд.";
                StartCoroutine(Wait3());

            }
        }
        else if (urawn3.number == 1)
        {
            // The roots of x³+x²=6x are -3, 0 and 2, accepted in any of the six field orders;
            // comparison is exact text, so "2.0" or " 2" fails.
            if (Otvet1 == "-3" && Otvet2 == "2" && Otvet3 == "0" || Otvet1 == "-3" && Otvet2 == "0" && Otvet3 == "2" || Otvet1 == "2" && Otvet2 == "-3" && Otvet3 == "0" || Otvet1 == "2" && Otvet2 == "0" && Otvet3 == "-3" || Otvet1 == "0" && Otvet2 == "2" && Otvet3 == "-3" || Otvet1 == "0" && Otvet2 == "-3" && Otvet3 == "2")
            {
                kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                Panel2.SetActive(true);
                Otchet.text = "Запуск произведён успешно.";
                urawn3.number++;
                print(urawn3.number);
                StartCoroutine(Wait3());
            }
            else
            {
                kolonka.PlayOneShot(Zwuk_nepravilno, 2f); 
                Panel2.SetActive(true);
                Otchet.text = "Ошибка. Подождите 5 секунд.";
                StartCoroutine(Wait3());

            }
        }
        else if (urawn3.number == 2)
        {
            // x³-x²-x+1=0 factors as (x-1)²(x+1), so its distinct roots 1 and -1 fill two fields
            // in any order and the third stays blank.
            if (Otvet1 == "1" && Otvet2 == "-1" && Otvet3 == "" || Otvet1 == "1" && Otvet2 == "" && Otvet3 == "-1" || Otvet1 == "-1" && Otvet2 == "1" && Otvet3 == "" || Otvet1 == "-1" && Otvet2 == "" && Otvet3 == "1" || Otvet1 == "" && Otvet2 == "1" && Otvet3 == "-1" || Otvet1 == "" && Otvet2 == "-1" && Otvet3 == "1")
            {
                kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                Panel2.SetActive(true);
                Otchet.text = "Запуск произведён успешно.";
                urawn3.number++;
                print(urawn3.number);
                StartCoroutine(Wait3());

            }
            else
            {
                kolonka.PlayOneShot(Zwuk_nepravilno, 2f); 
                Panel2.SetActive(true);
                Otchet.text = "Ошибка. Подождите 5 секунд.";
                StartCoroutine(Wait3());

            }
        }
        else if (urawn3.number == 3)
        {
            // Roots 3, -3 and -2, from (x+2)(x²-9), in any order.
            if (Otvet1 == "3" && Otvet2 == "-3" && Otvet3 == "-2" || Otvet1 == "3" && Otvet2 == "-2" && Otvet3 == "-3" || Otvet1 == "-2" && Otvet2 == "3" && Otvet3 == "-3" || Otvet1 == "-2" && Otvet2 == "-3" && Otvet3 == "3" || Otvet1 == "-3" && Otvet2 == "3" && Otvet3 == "-2" || Otvet1 == "-3" && Otvet2 == "-2" && Otvet3 == "3")
            {
                kolonka.PlayOneShot(Zwuk_pravilno, 1f);
                Panel2.SetActive(true);
                Otchet.text = "Запуск произведён успешно.";
                urawn3.number++;
                print(urawn3.number);
                StartCoroutine(Wait3());
            }
            else
            {
                kolonka.PlayOneShot(Zwuk_nepravilno, 2f);
                Panel2.SetActive(true);
                Otchet.text = "Ошибка. Подождите 5 секунд.";
                StartCoroutine(Wait3());

            }
        }
        else if (urawn3.number == 4)
        {
            // Roots 1, -2 and 3, in any order.
            if (Otvet1 == "1" && Otvet2 == "-2" && Otvet3 == "3" || Otvet1 == "1" && Otvet2 == "3" && Otvet3 == "-2" || Otvet1 == "3" && Otvet2 == "1" && Otvet3 == "-2" || Otvet1 == "3" && Otvet2 == "-2" && Otvet3 == "1" || Otvet1 == "-2" && Otvet2 == "3" && Otvet3 == "1" || Otvet1 == "-2" && Otvet2 == "1" && Otvet3 == "3")
            {
                kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                Panel2.SetActive(true);
                Otchet.text = "Запуск произведён успешно.";
                urawn3.number++;
                print(urawn3.number);
                // Counter 6 makes Loading set chisl.chislo to 48 and open Laboratory.
                SceneLwl.chislo_wait = 6;
                SceneManager.LoadScene("Loading");
                StartCoroutine(Wait3());

            }
            else
            {
                kolonka.PlayOneShot(Zwuk_nepravilno, 2f);
                Panel2.SetActive(true);
                Otchet.text = "Ошибка. Подождите 5 секунд.";
                StartCoroutine(Wait3());

            }
        }
    }
    public IEnumerator Wait3()
    {
        // The reload is what advances the display: Start reads the updated urawn3.number and shows
        // the next equation, or the same one after a wrong answer.
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("Reshenie_urawnenih3");
        // Runs after the load request, because LoadScene completes on a later frame; it leaves
        // urawn.number equal to the cubic stage.
        urawn.number = urawn3.number;

    }
}
/// <summary>
/// Stage of the cubic equations, kept across the scene reloads.
/// </summary>
public static class urawn3
{
    /// <summary>
    /// Defaults to 0; Loading resets it to 0 for counter value 5, and each right answer here adds
    /// one.
    /// </summary>
    public static int number;
}
