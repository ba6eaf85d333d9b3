/*
 * Plays the Laboratory dialogue through commands: each click on Text_controller moves on one line.
 * The tests check TextName, which panels are shown, and the scene reached after Loading. Static
 * counters are set before Open so that each test starts at a chosen step.
 */
using UnityEngine;
using Xunit;

public class DialogueTests : Stage
{
    [Fact]
    public void Clicks_play_the_lines_in_turn_and_step_14_goes_through_Loading_to_the_first_test()
    {
        chisl.chislo = 0;
        // These are statics, so they carry over between scenes and must be set before the scene
        // opens.
        SceneLwl.chislo_wait = 2;
        Open("Laboratory");
        Run("click Text_controller");
        Assert.Equal("Куратор: Здравствуй, дорогой друг!", TextOf("TextName"));
        Run("click Text_controller");
        Assert.Equal("Миша: Добрый день~~~", TextOf("TextName"));
        Click("Text_controller", 13);
        Assert.Equal("Loading", SceneName);
        // 1.6 s is 80 frames of 0.02 s, enough for Loading to switch scenes.
        Run("wait 1.6");
        Assert.Equal("Reshenie_urawlnenih", SceneName);
    }

    [Fact]
    public void Without_a_choice_step_65_shows_nothing_and_Nichego_ne_delat_plays_65_to_69_then_Konez2()
    {
        chisl.chislo = 64;
        chisl.otpor = false;
        Open("Laboratory");
        Run("click Text_controller");
        Assert.True(Shown("PanelButton"));
        Run("click Text_controller");
        Assert.Equal("Миша: Я выберу...", TextOf("TextName"));
        // Nichego_ne_delat is called as a button would call it, then one more click shows its
        // line.
        Run("call Nichego_ne_delat", "click Text_controller");
        Assert.Equal("Миша: Ничего не далать.", TextOf("TextName"));
        Assert.False(Shown("PanelButton"));
        Click("Text_controller", 4);
        Run("wait 1.6");
        Assert.Equal("The_End", SceneName);
        Assert.Equal(new[] { false, true, false, false }, Endings());
    }

    [Fact]
    public void Otpor_plays_65_to_101_then_goes_through_Loading_to_the_fourth_degree()
    {
        chisl.chislo = 64;
        chisl.otpor = false;
        Open("Laboratory");
        Run("click Text_controller", "call Otpor", "click Text_controller");
        Assert.Equal("Миша: Дать отпор корпорациям!", TextOf("TextName"));
        Click("Text_controller", 35);
        Assert.Equal("Laboratory", SceneName);
        Run("click Text_controller", "wait 1.6");
        Assert.Equal("Reshenie_urawnenih4", SceneName);
    }
}
