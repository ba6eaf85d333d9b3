/*
 * Runs one stage of a fourth-degree equation quiz per scene load. Start reads the static stage
 * index urawn4.number, hides the result panel and shows that stage's equation. Reshenie_Urawnenia4
 * copies the four input boxes into the Otvet strings, and Proverka_Otwetow4 then compares those
 * strings, not the boxes, with fixed roots for the stage. A match advances the stage, and in most
 * cases the scene reloads after three seconds through Wait3, so Start redraws with the new or the
 * same stage; passing the last stage loads the Loading scene instead. A self-restarting coroutine
 * keeps flickering the Swet sprite.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Reshenie_Urawnenih4 : MonoBehaviour
{
    [SerializeField] public InputField Input1, Input2, Input3, Input4;
    /// <summary>
    /// The check in Prodoljenie reads these strings, so Reshenie_Urawnenia4 has to have copied the
    /// boxes before Proverka_Otwetow4 is called, or the check sees whatever was last assigned.
    /// </summary>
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
        // Each branch hides the panel and sets the equation text; for a stage outside 0–4 no
        // branch matches and both are left as they were.
        if (urawn4.number == 0)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x⁴=16";
            
        }
        if (urawn4.number == 1)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x⁴+100=29x²";
        }
        if (urawn4.number == 2)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x⁴=7x²+144";
        }
        if (urawn4.number == 3)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x⁴+4x³=9x²+36x";
        }
        if (urawn4.number == 4)
        {
            Panel2.SetActive(false);
            Urawnenie.text = "x⁴+7x²-8=6(x³-x)";
        }
        // Starts the light flicker loop, which keeps itself going.
        StartCoroutine(Wikl_Sweta());
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Copies each non-empty field into its Otvet string; an empty field logs and clears its Otvet
    /// value, so a cleared box counts as empty.
    /// </summary>
    public void Reshenie_Urawnenia4()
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
    /// <summary>
    /// StartCoroutine runs Prodoljenie only up to its first yield, which is the wait, so this print
    /// shows the stage before any check changes it.
    /// </summary>
    public void Proverka_Otwetow4()
    {
        kolonka.PlayOneShot(Zwuk, 1f);
        StartCoroutine(Prodoljenie());
        print(urawn4.number);
    }
    public IEnumerator Prodoljenie()
    {
        // Because of this wait, the result sound starts a quarter second after the click sound.
        yield return new WaitForSeconds( 0.25f );
        if (urawn4.number == 0 )
        {
            // Matching is exact string equality, with the roots in ascending order and unused
            // boxes empty: for x⁴=16 only "-2","2","","" passes, while "2","-2" or "-2.0" fails.
            if ( Otvet1 == "-2" && Otvet2 == "2" && Otvet3 == "" && Otvet4 == "")
            {
                kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                Panel2.SetActive(true);
                Otchet.text = "Запуск произведён успешно.";
                // Raising the static stage before the reload makes the fresh Start show the next
                // equation.
                urawn4.number++;
                print(urawn4.number);
                StartCoroutine(Wait3());
            }
            else
            {
                kolonka.PlayOneShot(Zwuk_nepravilno, 2f);
                Panel2.SetActive(true);
                // On a wrong answer the stage is unchanged, so the reload brings back the same
                // equation.
                Otchet.text = "Ошибка. Подождите 5 секунд.";
                StartCoroutine(Wait3());
            }
        }
        else
        {
            if (urawn4.number == 1)
            {
                // x⁴+100=29x² needs all four roots in ascending order: -5, -2, 2, 5.
                if (Otvet1 == "-5" && Otvet2 == "-2" && Otvet3 == "2" && Otvet4 == "5")
                {
                    kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                    Panel2.SetActive(true);
                    Otchet.text = "Запуск произведён успешно.";
                    urawn4.number++;
                    print(urawn4.number);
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
            else
            {
                if(urawn4.number == 2)
                {
                    if (Otvet1 == "-4" && Otvet2 == "4" && Otvet3 == "" && Otvet4 == "")
                    {
                        kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                        Panel2.SetActive(true);
                        Otchet.text = "Запуск произведён успешно.";
                        urawn4.number++;
                        print(urawn4.number);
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
                else
                {
                    if(urawn4.number == 3)
                    {
                        // The zero root has to be typed as "0" in the third box for the order to
                        // match.
                        if (Otvet1 == "-4" && Otvet2 == "-3" && Otvet3 == "0" && Otvet4 == "3")
                        {
                            kolonka.PlayOneShot(Zwuk_pravilno, 1f);
                            Panel2.SetActive(true);
                            Otchet.text = "Запуск произведён успешно.";
                            urawn4.number++;
                            print(urawn4.number);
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
                    else
                    {
                        if(urawn4.number == 4)
                        {
                            if (Otvet1 == "-1" && Otvet2 == "1" && Otvet3 == "2" && Otvet4 == "4")
                            {
                                kolonka.PlayOneShot(Zwuk_pravilno, 2f);
                                Panel2.SetActive(true);
                                Otchet.text = "Запуск произведён успешно.";
                                urawn4.number++;
                                print(urawn4.number);
                                // On the last stage chislo_wait is set before switching to the
                                // Loading scene.
                                SceneLwl.chislo_wait = 9;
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

                }
            }
        }
    }
    /// <summary>
    /// urawn4.number is static, so it keeps its value through this reload and the new Start picks
    /// the equation from it.
    /// </summary>
    public IEnumerator Wait3()
    {
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("Reshenie_urawnenih4");
    }
    /// <summary>
    /// Sets a black tint with a random alpha between 0.2 and 0.4, then starts a new copy of itself
    /// after 0.1 s; Unity stops the chain when the scene unloads and this component is destroyed.
    /// </summary>
    public IEnumerator Wikl_Sweta()
    {
        Swet.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, UnityEngine.Random.Range(0.2f, 0.4f));
        yield return new WaitForSeconds(0.1f);
        StartCoroutine(Wikl_Sweta());
    }
}
/// <summary>
/// Stage of the fourth-degree equations, kept across the scene reloads.
/// </summary>
public static class urawn4
{
    /// <summary>
    /// A static int starts at 0, so the first load shows x⁴=16.
    /// </summary>
    public static int number;
}
