using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Polls the game server once a second and mirrors the result into Net.isConnected, which the play
/// button reads before leaving the menu.
/// </summary>
public class InternetAcess : MonoBehaviour
{

    private bool isConnected;
    private IEnumerator checkInternetConnection()
    {
        WWW www = new WWW("https://2025.nti-gamedev.ru/api/games/00000000-0000-0000-0000-000000000000/players/");

        yield return www;

        if (www.error != null)
        {
            isConnected = false;
            Debug.Log(www.error);
        }
        else
        {
            print("Yappy");
            isConnected = true;
        }

        yield return new WaitForSeconds(1f);

        print(isConnected);

        // Restarts itself instead of looping, so polling lasts as long as this object is active.
        StartCoroutine(checkInternetConnection());
    }

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(checkInternetConnection());
    }

    // Update is called once per frame
    void Update()
    {
        // Copied every frame, so Net.isConnected can trail the real state by up to one poll.
        Net.isConnected = isConnected;
    }
}
/// <summary>
/// Last result of the server poll, read by the play button in the menu.
/// </summary>
public static class Net
{
    public static bool isConnected;
}
