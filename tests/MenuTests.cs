/*
 * Drives the main menu through mouse and click commands, both offline and with a moved mouse, and
 * checks how unknown input is reported.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Stage
{
    [Fact]
    public void Offline_the_play_button_shows_the_no_internet_objects_and_back_hides_them()
    {
        Offline();
        // Player.Start builds SampleScene and runs its first frame.
        Player.Start();
        Run("enter Najatie_pervoh_knopki");
        Assert.False(Shown("Knopka_play"));
        Run("exit Najatie_pervoh_knopki", "click Najatie_pervoh_knopki", "wait 0.5");
        Assert.True(Shown("Knopka_play"));
        Assert.Contains("sound Zwuk", output.ToString());
        Assert.True(Shown("Net_interneta") && Shown("Net_interneta2"));
        Assert.Equal("SampleScene", SceneName);

        // The reference is kept from before the click, because reloading the menu makes new
        // objects.
        GameObject netInterneta = Object("Net_interneta");
        Run("click Obratno_v_glavnoe_menu");
        Assert.False(netInterneta.activeSelf);
        // The scene's name is printed twice, once from Start and once more when the back button
        // reloads the menu.
        Assert.Equal(2, output.ToString().Split("scene SampleScene").Length - 1);
    }

    [Fact]
    public void The_picture_moves_against_the_mouse()
    {
        Offline();
        Player.Start();
        Run("mouse 0 0");
        // From (0, 0) to (1920, 1080), the picture moves from (2, 2) through (0, 0) to (-2, -2),
        // the opposite way to the mouse.
        Assert.Equal((2f, 2f, 0f), Position());
        Run("mouse 960 540");
        Assert.Equal((0f, 0f, 0f), Position());
        Run("mouse 1920 1080");
        Assert.Equal((-2f, -2f, 0f), Position());
    }

    static (float, float, float) Position()
    {
        Vector3 position = Object("Mouse_image").transform.position;
        return (position.x, position.y, position.z);
    }

    [Fact]
    public void Unknown_commands_objects_and_methods_are_each_told_in_one_line()
    {
        Offline();
        Player.Start();
        Run("jump", "click Nothing", "call Nothing");
        Assert.Contains("unknown command: jump", output.ToString());
        Assert.Contains("no object Nothing", output.ToString());
        Assert.Contains("no method Nothing", output.ToString());
    }
}
