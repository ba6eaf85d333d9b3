/*
 * Runs a three-stage fifth-degree equation round in which every answer moves on to the next stage.
 * Start shows the equation for urawn6.number, Reshenie_Urawnenia5 copies the boxes into the Otvet
 * strings, and Proverka_Otwetow5 checks them after a short delay. A matching answer also
 * increments urawn6.pravilnost. Stages 0 and 1 reload the scene through Wait3, while stage 2 sets
 * SceneLwl.chislo_wait according to whether pravilnost reached 3 and loads the Loading scene. The
 * player sees the same sound and text for right and wrong answers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Reshenie_Urawnenih5 : MonoBehaviour
{
    [SerializeField] public InputField Input1, Input2, Input3, Input4;
    public string Otvet1, Otvet2, Otvet3, Otvet4;
    public GameObject Panel2;
    [SerializeField] public Text Urawnenie, Otchet;
    public AudioClip Zwuk, Zwuk_nepravilno, Zwuk_pravilno;
    public AudioSource kolonka;
    public int speed;
    public GameObject Swet;
    public GameObject Ekran;


    void Start()
    {
        // Only stages 0–2 have an equation; the panel is hidden only when one of them matches.
        if (urawn6.number == 0)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x⁵+6x+7=0";

        }
        if (urawn6.number == 1)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x⁵+x⁴+x³+x²+x+1=0";
        }
        if (urawn6.number == 2)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x⁵+5x⁴-6x³-44x²+8x+96=0";
        }
        StartCoroutine(Wikl_Sweta());
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Fields left empty log a message and clear their Otvet value.
    /// </summary>
    public void Reshenie_Urawnenia5()
    {
        if (Input1.text == "")
        {
            UnityEngine.Debug.Log("Одумайся!");
            Otvet1 = "";
        }
        else
        {
            Otvet1 = Input1.text;
        }
        if (Input2.text == "")
        {
            UnityEngine.Debug.Log("Одумайся!");
            Otvet2 = "";
        }
        else
        {
            Otvet2 = Input2.text;
        }
        if (Input3.text == "")
        {
            UnityEngine.Debug.Log("Одумайся!");
            Otvet3 = "";
        }
        else
        {
            Otvet3 = Input3.text;
        }
        if (Input4.text == "")
        {
            UnityEngine.Debug.Log("Одумайся!");
            Otvet4 = "";
        }
        else
        {
            Otvet4 = Input4.text;
        }
    }
    public void Proverka_Otwetow5()
    {
        kolonka.PlayOneShot(Zwuk, 1f);
        StartCoroutine(Prodoljenie());
        // Prints the stage before Prodoljenie changes it, because the coroutine waits first.
        print(urawn6.number);
    }
    public IEnumerator Prodoljenie()
    {
        yield return new WaitForSeconds(0.25f);
        // Shows the running count of right answers before this one is judged.
        print(urawn6.pravilnost);
        if (urawn6.number == 0)
        {
            // The answer is right when exactly one box holds "-1" and the other three are empty;
            // && binds tighter than ||, so each line is one full alternative, and "-1","-1","",""
            // fails.
            if (Otvet1 == "-1" && Otvet2 == "" && Otvet3 == "" && Otvet4 == ""||
                 Otvet1 == "" && Otvet2 == "-1" && Otvet3 == "" && Otvet4 == ""||
                 Otvet1 == "" && Otvet2 == "" && Otvet3 == "-1" && Otvet4 == ""||
                 Otvet1 == "" && Otvet2 == "" && Otvet3 == "" && Otvet4 == "-1")
            {
                // Counts the right answer; this count decides the final chislo_wait value.
                urawn6.pravilnost++;
                kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                Panel2.SetActive(true);
                Otchet.text = "Данные введены";
                urawn6.number++;
                print(urawn6.number);
                StartCoroutine(Wait3());
            }
            else
            {
                // A wrong answer still advances the stage with the same sound and text, so only
                // pravilnost records the difference.
                urawn6.number++;
                kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                Panel2.SetActive(true);
                Otchet.text = "Данные введены";
                StartCoroutine(Wait3());
            }
        }
        else
        {
            if (urawn6.number == 1)
            {
                if (Otvet1 == "-1" && Otvet2 == "" && Otvet3 == "" && Otvet4 == "" ||
                    Otvet1 == "" && Otvet2 == "-1" && Otvet3 == "" && Otvet4 == "" ||
                    Otvet1 == "" && Otvet2 == "" && Otvet3 == "-1" && Otvet4 == "" ||
                    Otvet1 == "" && Otvet2 == "" && Otvet3 == "" && Otvet4 == "-1")
                {
                    urawn6.pravilnost++;
                    kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                    Panel2.SetActive(true);
                    Otchet.text = "Данные введены";
                    urawn6.number++;
                    print(urawn6.number);
                    StartCoroutine(Wait3());
                }
                else
                {
                    urawn6.number++;
                    kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                    Panel2.SetActive(true);
                    Otchet.text = "Данные введены";
                    StartCoroutine(Wait3());
                }
            }
            else
            {
                if (urawn6.number == 2)
                {
                    // The last stage needs four roots in ascending order: -4, -3, -2, 2.
                    if (Otvet1 == "-4" && Otvet2 == "-3" && Otvet3 == "-2" && Otvet4 == "2")
                    {
                        urawn6.pravilnost++;
                        kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                        Panel2.SetActive(true);
                        Otchet.text = "Данные введены";
                        urawn6.number++;
                        print(urawn6.number);
                        // Starting from 0, pravilnost is 3 here only if all three stages matched:
                        // for example, right, wrong, right leaves it at 2 and chooses 12.
                        if (urawn6.pravilnost == 3)
                        {
                            SceneLwl.chislo_wait = 11;
                            SceneManager.LoadScene("Loading");
                        }
                        else
                        {
                            SceneLwl.chislo_wait = 12;
                            SceneManager.LoadScene("Loading");
                        }
                    }
                    else
                    {
                        // A wrong final answer goes straight to the Loading scene with chislo_wait
                        // 12, without a reload.
                        urawn6.number++;
                        kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                        Panel2.SetActive(true);
                        Otchet.text = "Данные введены";
                        SceneLwl.chislo_wait = 12;
                        SceneManager.LoadScene("Loading");

                    }
                }
            }
        }
    }
    public IEnumerator Wait3()
    {
        yield return new WaitForSeconds(3f);
        // The new Start shows the next equation from the static urawn6.number.
        SceneManager.LoadScene("Reshenie_urawnenih5");
    }
    public IEnumerator Wikl_Sweta()
    {
        // Runs the same flicker loop as the fourth-degree scene, but with the red channel set in
        // the color.
        Swet.GetComponent<SpriteRenderer>().color = new Color(255, 0, 0, UnityEngine.Random.Range(0.2f, 0.4f));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(Wikl_Sweta());
    }
}
/// <summary>
/// Stage of the fifth-degree equations and the count of right answers, kept across the scene
/// reloads.
/// </summary>
public static class urawn6
{
    public static int number;
    /// <summary>
    /// Incremented only on a matching answer and read only on the final stage to choose
    /// chislo_wait.
    /// </summary>
    public static int pravilnost;
}
