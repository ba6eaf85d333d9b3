/*
 * Creates a player or signs one in by nickname through the game's web API, and stores progress in
 * PlayerPrefs. SetName and Vhod check that their field isn't blank and start a request coroutine.
 * Creation posts the name with zeroed resources; sign-in reads the player back and copies Level
 * and honeyCoins from the reply. On success the panel hides, the name is appended to its label and
 * the Loading scene opens; on failure an error text is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NewAkkaunt : MonoBehaviour
{
    [SerializeField]
    public GameObject PanelName;
    [SerializeField]
    public InputField InputName;
    [SerializeField]
    public Text TextName;
    [SerializeField]
    public GameObject PanelName2;
    [SerializeField]
    public InputField InputName2;
    [SerializeField]
    public Text TextName2;
    public string Name;
    /// <summary>
    /// True after a successful creation, false after a failed one.
    /// </summary>
    public bool Sushestwowanie_nika;
    [SerializeField]
    public Text Oshibka;
    void Start()
    {
        
    }
    void Update()
    {
        
    }
    public void SetName()
    {
        if (InputName.text == "")
        {
            Debug.Log("Одумайся!");
            return;
        }
        else
        {
            Name = InputName.text;


            StartCoroutine(Sozd_igroka(Name));
        }
    }
    public void Vhod()
    {
        if (InputName2.text == "")
        {
            Debug.Log("Одумайся!");
            return;
        }
        else
        {
            Name = InputName2.text;


            StartCoroutine(Vhod_po_niku(Name));
        }
    }
    private IEnumerator Sozd_igroka(string Name)
    {
        resources resources = new resources(0, 0);
        // Written before the request, so the stored level and coins are 0 even when creation
        // fails.
        PlayerPrefs.SetInt("level", resources.Level);
        PlayerPrefs.SetInt("hcoins", resources.honeyCoins);
        WWWForm form = new WWWForm();
        form.AddField("name", Name);
        form.AddField("resources", JsonUtility.ToJson(resources));

        WWW Try = new WWW("https://2025.nti-gamedev.ru/api/games/00000000-0000-0000-0000-000000000000/players/", form);
        yield return Try;
        // Any request error takes the else branch, whose message assumes the nickname is already
        // taken.
        if (Try.error == null)
        {
            print(Try.text);
            print("привет пупсик");
            Sushestwowanie_nika = true;
            PanelName.SetActive(false);
            TextName.text += InputName.text;
            Debug.Log("Все норм");
            Name = InputName.text;
            StartCoroutine(Wait_5_Seconds());
            SceneManager.LoadScene("Loading");
        }
        else
        {
            TextName.text = "Ваш ник:";
            Sushestwowanie_nika = false;
            print(Try.error);
            Oshibka.text = "Уже есть с пользователь с данным ником, пожалуйста повторите попытку...";
        }
    }
    private IEnumerator Vhod_po_niku(string Name)
    {
        // EscapeDataString percent-encodes the nickname, so spaces or slashes stay inside one path
        // segment.
        WWW Try = new WWW("https://2025.nti-gamedev.ru/api/games/00000000-0000-0000-0000-000000000000/players/" + System.Uri.EscapeDataString(Name) + "/");
        yield return Try;
        if (Try.error == null)
        {
            // Unwraps the resources object: {"name":"Bee","resources":{"Level":2,"honeyCoins":5}}
            // loses its prefix, then its closing "}}" becomes "}", leaving
            // {"Level":2,"honeyCoins":5}; this works only when the reply starts with exactly that
            // prefix for Name as typed.
            string resourcesJson = Try.text.Replace("{\"name\":\"" + Name + "\",\"resources\":", "").Replace("}}", "}");
            resources resources = new resources();
            // Fills only the fields whose keys match, so a missing key leaves Level or honeyCoins
            // at 0.
            JsonUtility.FromJsonOverwrite(resourcesJson, resources);
            PlayerPrefs.SetInt("level", resources.Level);
            PlayerPrefs.SetInt("hcoins", resources.honeyCoins);
            print(JsonUtility.ToJson(resources));
            print(resourcesJson);
            print(Try.text);
            print("привет пупсик");
            PanelName2.SetActive(false);
            TextName2.text += InputName2.text;
            Debug.Log("Все норм");
            Name = InputName2.text;
            StartCoroutine(Wait_5_Seconds());
            SceneManager.LoadScene("Loading");

        }
        else
        {
            print(Try.error);
            print("ник не найден");
            Oshibka.text = "Данный ник не был найден, пожалуйста повторите попытку...";
        }
    }
    private IEnumerator Wait_5_Seconds()
    {
        yield return new WaitForSeconds(2f);
    }
}
/// <summary>
/// Progress record sent as JSON and read back from it; JsonUtility uses these public field names as
/// the keys.
/// </summary>
public class resources
{
    public int Level;
    public int honeyCoins;
    public resources()
    {

    }
    public resources(int lvl, int honeycoins)
    {
        this.Level = lvl;
        this.honeyCoins = honeycoins;
    }
}
