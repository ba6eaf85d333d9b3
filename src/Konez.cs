using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ending scene: shows the ending that Konez.chislo picks (1 the first test failed, 2 the conflict
/// avoided, 3 the ship shot down, 4 the president's help) and hides the other three.
/// </summary>
public class Konez : MonoBehaviour
{
    public static int chislo;
    public GameObject Konez1;
    public GameObject Konez2;
    public GameObject Konez3;
    public GameObject Konez4;
    void Start()
    {
        Konez1.SetActive(chislo == 1);
        Konez2.SetActive(chislo == 2);
        Konez3.SetActive(chislo == 3);
        Konez4.SetActive(chislo == 4);
    }
}
