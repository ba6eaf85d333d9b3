/*
 * Runs the menu, sign-up and log-in against a running game server. Setting GAME_SERVER sends every
 * request that WWW makes to that server. The tests check what the server stores, the PlayerPrefs
 * values, the error texts and the scenes that follow.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OnlineTests : Stage, IClassFixture<RunningServer>
{
    const string Players = "/api/games/00000000-0000-0000-0000-000000000000/players/";
    readonly HttpClient client = new HttpClient();
    readonly string server;

    public OnlineTests(RunningServer running)
    {
        // The environment variable applies to the whole process, so WWW requests from every scene
        // go to this server from now on.
        server = System.Linq.Enumerable.First(running.app.Urls);
        Environment.SetEnvironmentVariable("GAME_SERVER", server);
    }

    /// <summary>
    /// Blocks on Result so the server's answer is read directly, beside the game's own requests.
    /// </summary>
    string Get(string path) => client.GetStringAsync(server + path).Result;

    /// <summary>
    /// Sends the same form fields the server's POST reads; a name that is already taken gets 400,
    /// which throws here.
    /// </summary>
    void Add(string name, string resources) => client.PostAsync(server + Players, new FormUrlEncodedContent(new[] { KeyValuePair.Create("name", name), KeyValuePair.Create("resources", resources) })).Result.EnsureSuccessStatusCode();

    [Fact]
    public void The_poll_keeps_Net_isConnected_and_the_play_button_goes_offline_when_the_server_stops()
    {
        // A second server is started and then stopped within this test.
        RunningServer own = new RunningServer();
        Player.Start();
        Run("wait 0.1");
        Assert.True(Net.isConnected);
        Assert.Contains("Yappy", output.ToString());
        own.Dispose();
        // 1.1 s is 55 frames after the stop, by which time the poll has seen the failure.
        Run("wait 1.1");
        Assert.False(Net.isConnected);
        Run("click Najatie_pervoh_knopki", "wait 0.5");
        Assert.True(Shown("Net_interneta") && Shown("Net_interneta2"));
    }

    [Fact]
    public void Online_the_play_button_opens_account_creation_and_its_panel()
    {
        Player.Start();
        // The 5 frames of "wait 0.1" come before the click.
        Run("wait 0.1", "click Najatie_pervoh_knopki", "wait 0.5");
        Assert.Equal("Sozdanie_akkaunta", SceneName);
        Run("click Pered_new_accaunt");
        // Two plays in all: one from the play button and one from this click.
        Assert.Equal(2, output.ToString().Split("sound Zwuk").Length - 1);
        Assert.True(Shown("Pole_new_accaunt"));
        Assert.False(Shown("New_Accaunt") || Shown("Other_New_Accaunt"));
    }

    [Fact]
    public void Sign_up_stores_the_player_then_Loading_opens_the_laboratory()
    {
        SceneLwl.chislo_wait = 1;
        // Level 9 is set beforehand, so the (0, 0) checked below shows that sign-up overwrote it.
        PlayerPrefs.SetInt("level", 9);
        Open("Sozdanie_akkaunta");
        GameObject panel = Object("PanelName");
        Text textName = Object("TextName").GetComponent<Text>();
        Run("type InputName Misha", "call SetName", "show");
        // Name first, then resources with Level and honeyCoins both 0.
        Assert.Equal("{\"name\":\"Misha\",\"resources\":{\"Level\":0,\"honeyCoins\":0}}", Get(Players + "Misha/"));
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("hcoins")));
        Assert.EndsWith("Misha", textName.text);
        Assert.False(panel.activeSelf);
        Assert.Equal("Loading", SceneName);
        Run("wait 1.6");
        Assert.Equal("Laboratory", SceneName);
    }

    [Fact]
    public void Sign_up_with_a_taken_name_shows_the_error_and_an_empty_name_sends_nothing()
    {
        Add("Taken", "{\"Level\":1,\"honeyCoins\":2}");
        Open("Sozdanie_akkaunta");
        Run("type InputName Taken", "call SetName", "show");
        Assert.Equal("Уже есть с пользователь с данным ником, пожалуйста повторите попытку...", TextOf("Oshibka"));
        Assert.Equal("Sozdanie_akkaunta", SceneName);
        string before = Get(Players);
        // With an empty name the list of players stays the same, so nothing was posted.
        Run("type InputName", "call SetName", "show");
        Assert.Contains("Одумайся!", output.ToString());
        Assert.Equal(before, Get(Players));
    }

    [Fact]
    public void Log_in_reads_the_players_level_and_coins_then_opens_Loading()
    {
        Add("Bear", "{\"Level\":3,\"honeyCoins\":50}");
        Open("Sozdanie_akkaunta");
        GameObject panel = Object("PanelName2");
        Text textName = Object("TextName2").GetComponent<Text>();
        Run("type InputName2 Bear", "call Vhod", "show");
        Assert.Equal((3, 50), (PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("hcoins")));
        Assert.False(panel.activeSelf);
        Assert.EndsWith("Bear", textName.text);
        Assert.Equal("Loading", SceneName);
    }

    [Fact]
    public void Log_in_with_an_unknown_name_shows_the_error_and_an_empty_name_sends_nothing()
    {
        Open("Sozdanie_akkaunta");
        Run("type InputName2 Nobody", "call Vhod", "show");
        Assert.Equal("Данный ник не был найден, пожалуйста повторите попытку...", TextOf("Oshibka"));
        Run("type InputName2", "call Vhod", "show");
        Assert.Contains("Одумайся!", output.ToString());
        // The message appears only once, from the first attempt; the empty name never reached the
        // server.
        Assert.Equal(1, output.ToString().Split("ник не найден").Length - 1);
        Assert.Equal("Sozdanie_akkaunta", SceneName);
    }
}
