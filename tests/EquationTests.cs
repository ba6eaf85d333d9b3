using System.Linq;
using UnityEngine;
using Xunit;

public class EquationTests : Stage
{
    /// <summary>Types the answers into Input1, Input2, ... (null leaves a field empty), then calls the scene's read and check methods.</summary>
    void Answer(string read, string check, params string[] answers)
    {
        // A null or empty answer makes the line "type InputN ", which splits into an empty third
        // word and clears that field.
        for (int i = 0; i < answers.Length; i++)
        {
            Run("type Input" + (i + 1) + " " + answers[i]);
        }
        Run("call " + read, "call " + check, "wait 0.25");
    }

    [Fact]
    public void Quadratic_roots_in_either_order_launch_and_reload_the_next_equation()
    {
        urawn.number = 0;
        Open("Reshenie_Urawnenih2");
        Assert.Equal("5²+12²=x²", TextOf("Urawnenie"));
        // 5²+12² = 169, so x = ±13. Either order is accepted.
        Answer("Reshenie_urawnenia", "Priverka_otwetow", "-13", "13");
        Assert.Equal("Запуск произведён успешно.", TextOf("Otchet"));
        Run("wait 3", "show");
        // The right answer moves on to the next equation, which appears after the wait.
        Assert.Equal("x²+16x=-63", TextOf("Urawnenie"));
    }

    [Fact]
    public void A_wrong_quadratic_answer_reports_the_error_and_shows_the_same_equation_again()
    {
        urawn.number = 1;
        Open("Reshenie_Urawnenih2");
        // This equation's roots are -7 and -9, so 7 and 9 are wrong.
        Answer("Reshenie_urawnenia", "Priverka_otwetow", "7", "9");
        Assert.Equal("Ошибка. Подождите 5 секунд.", TextOf("Otchet"));
        Run("wait 3", "show");
        Assert.Equal("x²+16x=-63", TextOf("Urawnenie"));
        Assert.False(Shown("Panel2"));
    }

    [Fact]
    public void An_empty_first_quadratic_field_keeps_its_answer_and_the_second_is_still_read()
    {
        urawn.number = 4;
        Open("Reshenie_Urawnenih2");
        // The bare "type Input1" empties the field, and the second read keeps "1" while still
        // taking the new "5".
        Run("type Input1 1", "type Input2 -3", "call Reshenie_urawnenia", "type Input1", "type Input2 5", "call Reshenie_urawnenia");
        Assert.Equal(("1", "5"), (Behaviour<Reshenie_Urawnenih2>().Otvet1, Behaviour<Reshenie_Urawnenih2>().Otvet2));
        Assert.Contains("Одумайся!", output.ToString());
    }

    [Fact]
    public void The_last_quadratic_goes_through_Loading_to_the_laboratory_at_step_28()
    {
        urawn.number = 4;
        chisl.chislo = 0;
        Open("Reshenie_Urawnenih2");
        Answer("Reshenie_urawnenia", "Priverka_otwetow", "1", "-3");
        Assert.Equal("Loading", SceneName);
        Run("wait 1.6", "show");
        Assert.Equal("Laboratory", SceneName);
        Assert.Equal(28, chisl.chislo);
    }

    [Fact]
    public void Cubic_roots_go_in_any_order_with_the_fields_of_missing_roots_empty()
    {
        urawn3.number = 0;
        Open("Reshenie_urawnenih3");
        Assert.Equal("x³=8", TextOf("Urawnenie"));
        // x³ = 8 has the single real root 2. Unused fields stay empty, and the root may sit in any
        // field.
        Answer("Reshenie_Urawnenia3", "Proverka_Otwetow3", "", "2");
        Assert.Equal("Запуск произведён успешно.", TextOf("Otchet"));
        Run("wait 3", "show");
        Assert.Equal("x³+x²=6x", TextOf("Urawnenie"));
        // x³+x² = 6x gives x(x+3)(x-2) = 0, with roots 0, 2 and -3. Two of the three roots are not
        // enough.
        Answer("Reshenie_Urawnenia3", "Proverka_Otwetow3", "2", "-3");
        Assert.Equal("Ошибка. Подождите 5 секунд.", TextOf("Otchet"));
        Run("wait 3", "show");
        Answer("Reshenie_Urawnenia3", "Proverka_Otwetow3", "2", "0", "-3");
        Run("wait 3", "show");
        Assert.Equal("x³-x²-x+1=0", TextOf("Urawnenie"));
    }

    [Fact]
    public void Empty_cubic_fields_clear_their_earlier_answers()
    {
        urawn3.number = 0;
        Open("Reshenie_urawnenih3");
        Run("type Input1 2", "call Reshenie_Urawnenia3", "type Input1", "call Reshenie_Urawnenia3");
        Assert.Equal(("", "", ""), (Behaviour<Reshenie_Uravnenih3>().Otvet1, Behaviour<Reshenie_Uravnenih3>().Otvet2, Behaviour<Reshenie_Uravnenih3>().Otvet3));
        // The first read finds Input2 and Input3 empty, which gives 2 messages. The second read
        // finds all three fields empty, which gives 3 more, so 5 in all.
        Assert.Equal(5, output.ToString().Split("Одумайся!").Length - 1);
    }

    [Fact]
    public void The_last_cubic_goes_through_Loading_to_the_laboratory_at_step_48()
    {
        urawn3.number = 4;
        Open("Reshenie_urawnenih3");
        Answer("Reshenie_Urawnenia3", "Proverka_Otwetow3", "3", "1", "-2");
        Assert.Equal("Loading", SceneName);
        Run("wait 1.6", "show");
        Assert.Equal("Laboratory", SceneName);
        Assert.Equal(48, chisl.chislo);
    }

    [Fact]
    public void Fourth_degree_roots_go_in_ascending_order_under_a_flickering_black_light()
    {
        urawn4.number = 0;
        Open("Reshenie_urawnenih4");
        Assert.Equal("x⁴=16", TextOf("Urawnenie"));
        float[] alphas = new float[4];
        for (int i = 0; i < alphas.Length; i++)
        {
            Color color = Object("Swet").GetComponent<SpriteRenderer>().color;
            Assert.Equal((0f, 0f, 0f), (color.r, color.g, color.b));
            // The light stays black, and its alpha stays between 0.2 and 0.4, changing with each
            // sample.
            Assert.InRange(color.a, 0.2f, 0.4f);
            alphas[i] = color.a;
            Run("wait 0.1");
        }
        Assert.Equal(4, alphas.Distinct().Count());

        // The roots of x⁴ = 16 are ±2. The right roots in descending order still count as an
        // error.
        Answer("Reshenie_Urawnenia4", "Proverka_Otwetow4", "2", "-2");
        Assert.Equal("Ошибка. Подождите 5 секунд.", TextOf("Otchet"));
        Run("wait 3", "show");
        Answer("Reshenie_Urawnenia4", "Proverka_Otwetow4", "-2", "2");
        Assert.Equal("Запуск произведён успешно.", TextOf("Otchet"));
        Run("wait 3", "show");
        // x⁴+100 = 29x² gives roots ±2 and ±5.
        Assert.Equal("x⁴+100=29x²", TextOf("Urawnenie"));
    }

    [Fact]
    public void The_last_fourth_degree_goes_to_the_laboratory_at_step_102_with_otpor_set()
    {
        urawn4.number = 4;
        chisl.otpor = false;
        Open("Reshenie_urawnenih4");
        Answer("Reshenie_Urawnenia4", "Proverka_Otwetow4", "-1", "1", "2", "4");
        Run("wait 1.6", "show");
        Assert.Equal("Laboratory", SceneName);
        Assert.Equal(102, chisl.chislo);
        Assert.True(chisl.otpor);
    }

    [Fact]
    public void Fifth_degree_answers_all_right_lead_to_step_167()
    {
        urawn6.number = 0;
        // pravilnost is static too and is reset so that earlier answers do not count here.
        urawn6.pravilnost = 0;
        Open("Reshenie_urawnenih5");
        Answer("Reshenie_Urawnenia5", "Proverka_Otwetow5", "", "", "-1");
        Assert.Equal("Данные введены", TextOf("Otchet"));
        Run("wait 3", "show");
        Answer("Reshenie_Urawnenia5", "Proverka_Otwetow5", "-1");
        Run("wait 3", "show");
        Assert.Equal("x⁵+5x⁴-6x³-44x²+8x+96=0", TextOf("Urawnenie"));
        // The roots are -4, -3, -2, and 2 twice, since the five roots sum to -5. Each is given
        // once, in ascending order.
        Answer("Reshenie_Urawnenia5", "Proverka_Otwetow5", "-4", "-3", "-2", "2");
        Run("wait 1.6", "show");
        Assert.Equal(167, chisl.chislo);
        Assert.False(Shown("Laboratoria"));
    }

    [Fact]
    public void A_wrong_fifth_degree_answer_moves_on_alike_and_leads_to_step_153_in_the_bunker()
    {
        urawn6.number = 0;
        urawn6.pravilnost = 0;
        Open("Reshenie_urawnenih5");
        Answer("Reshenie_Urawnenia5", "Proverka_Otwetow5", "1");
        Assert.Equal("Данные введены", TextOf("Otchet"));
        Run("wait 3", "show");
        // x⁵+x⁴+x³+x²+x+1 = (x⁶-1)/(x-1) has the one real root -1.
        Assert.Equal("x⁵+x⁴+x³+x²+x+1=0", TextOf("Urawnenie"));
        Answer("Reshenie_Urawnenia5", "Proverka_Otwetow5", "-1");
        Run("wait 3", "show");
        Answer("Reshenie_Urawnenia5", "Proverka_Otwetow5", "-4", "-3", "-2", "2");
        Run("wait 1.6", "show");
        Assert.Equal("Laboratory", SceneName);
        Assert.Equal(153, chisl.chislo);
        Assert.True(Shown("Bunker"));
        Assert.False(Shown("Laboratoria"));
    }

    [Fact]
    public void Steps_166_and_217_end_with_Konez3_and_Konez4_alone()
    {
        chisl.otpor = true;
        chisl.chislo = 166;
        Open("Laboratory");
        Run("click Text_controller", "wait 1.6", "show");
        Assert.Equal(new[] { false, false, true, false }, Endings());
        chisl.chislo = 217;
        Open("Laboratory");
        Run("click Text_controller", "wait 1.6", "show");
        Assert.Equal(new[] { false, false, false, true }, Endings());
    }

    /// <summary>
    /// Relies on each behaviour sitting on the root object that bears its class name.
    /// </summary>
    static B Behaviour<B>() where B : MonoBehaviour => Object(typeof(B).Name).GetComponent<B>();
}
