/*
 * Answers the four equations of the first test through typed fields and calls, then checks which
 * reply shows and where the game goes once the delay runs out.
 */
using Xunit;

public class FirstTestTests : Stage
{
    /// <summary>
    /// Answer("0", "11") runs "type Input1 0", "call Reshenie_1_urawnenia_test", "type Input2 11",
    /// "call Reshenie_2_urawnenia_test".
    /// </summary>
    void Answer(params string[] answers)
    {
        for (int i = 0; i < answers.Length; i++)
        {
            Run("type Input" + (i + 1) + " " + answers[i], "call Reshenie_" + (i + 1) + "_urawnenia_test");
        }
    }

    [Fact]
    public void Right_answers_show_Replika_and_after_5_25_seconds_the_laboratory_opens_at_step_15()
    {
        Open("Reshenie_urawlnenih");
        Answer("0", "11", "0", "4");
        Run("call Proverka_otvetov");
        Assert.True(Shown("Replika"));
        Assert.False(Shown("Replika2"));
        // 5.2 s is 260 frames, short of 5.25 s, so the scene is still unchanged.
        Run("wait 5.2");
        Assert.Equal("Reshenie_urawlnenih", SceneName);
        // The 3 frames of "wait 0.05" carry the game past 5.25 s.
        Run("wait 0.05", "click Text_controller");
        Assert.Equal("Laboratory", SceneName);
        Assert.Equal("Миша: Я готов приступать к работе.", TextOf("TextName"));
    }

    [Fact]
    public void A_wrong_answer_shows_Replika2_and_after_5_25_seconds_Konez1()
    {
        Open("Reshenie_urawlnenih");
        Answer("0", "11", "0", "5");
        Run("call Proverka_otvetov");
        Assert.True(Shown("Replika2"));
        Assert.False(Shown("Replika"));
        Run("wait 5.25", "show");
        Assert.Equal("The_End", SceneName);
        Assert.Equal(new[] { true, false, false, false }, Endings());
    }

    [Fact]
    public void An_empty_field_only_logs_and_keeps_the_earlier_answer()
    {
        Open("Reshenie_urawlnenih");
        Answer("0", "11", "4", "0");
        // "type Input1" with no text empties the field before the first equation is checked again.
        Run("type Input1", "call Reshenie_1_urawnenia_test", "call Proverka_otvetov");
        Assert.Contains("Одумайся!", output.ToString());
        Assert.True(Shown("Replika"));
    }
}
