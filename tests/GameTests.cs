/*
 * Plays scripted sessions through Player.Run and checks the printed screens, ball positions and
 * sound lines. Play turns each semicolon into a new line of input and returns everything printed.
 * Play also points saved settings at a test file, which it clears first unless asked to keep it,
 * so one run can read what an earlier run saved.
 */
using System.IO;
using Xunit;

public class GameTests {
    /// <summary>
    /// menu is the first screen with its line break, so tests can match it at the start or end of
    /// the output. shot clicks a button starting with Strike, then runs 200 frames. champ clicks a
    /// button starting with Champ, then one starting with Garden.
    /// </summary>
    const string menu = "screen: Time played: 0 min [Championship] [Time Trial] [Settings] [About]\n", shot = "click Strike;frames 200;", champ = "click Champ;click Garden;";

    static string Play (string commands, bool fresh = true) {
        Player.prefsPath = "test-prefs.txt";
        // File.Delete does not throw when the file is absent, so the first run needs no setup.
        if (fresh) File.Delete(Player.prefsPath);
        StringWriter output = new StringWriter();
        Player.Run(new StringReader(commands.Replace(';', '\n')), output);
        return output.ToString();
    }

    [Fact]
    public void StartAboutAndBack () {
        string output = Play("click About;click Back");
        Assert.StartsWith(menu, output);
        // A screen is printed only when it differs from the last one, and sound lines come from
        // PlayClipAtPoint between screens, so this checks the exact order: About text, the click
        // sound, then the menu again.
        Assert.EndsWith("shots. [Back]\nsound buttonClick\n" + menu, output);
    }

    [Fact]
    public void SettingsOutliveRestart () {
        Play("click Settings;click Controls;click Controls;click Hand;click Sound");
        // Passing false keeps the settings file written by the previous Play, so the toggled
        // settings must still show after the restart.
        string output = Play("click Settings;click Back;" + champ + "down 30 260;move 30 170;up;frames 200", false);
        Assert.Contains("[Controls: Swing] [Hand: Left] [Sound: Off]", output);
        Assert.Contains("(0.0, 0.0, 6.6)", output);
        Assert.DoesNotContain("sound", output);
    }

    [Fact]
    public void ChampionshipCourse () {
        string output = Play(champ + shot + "trigger hole;click Cont;" + shot + shot + "trigger hole;click Cont;" + shot + shot + shot + shot + shot + "trigger hole;click Score;click Back;click Cont");
        Assert.Contains("Hole in one [", output);
        Assert.Contains("Shots 5 / Total 8 Score 0", output);
        Assert.Contains("Double bogey / ** [", output);
        Assert.EndsWith("[Garden **] [Desert] [Castle] [Back]\n", output);
    }

    [Fact]
    public void TimeTrialPausedKeepsBestTimeAndStars () {
        // Player.Run runs two frames per command unless the command is frames, so the counts given
        // here, together with those implicit frames, set the times checked below.
        string output = Play("click Time;click Garden;click Hole 1;frames 26;click Pause;frames 90;click Resume;background;click Resume;frames 118;trigger hole;click Retry;frames 1800;trigger hole;click Menu;click Hole 1;click Pause;click Main;click Back;click Back");
        Assert.Contains("Time 1.0 [", output);
        Assert.Contains("Time 4.9 / *** [", output);
        Assert.Contains("Time 60.0 / * [", output);
        Assert.Contains("[Main menu] | ball at (0.0, 0.0, 0.0)\nscreen: [Hole 1 gold 15 best 4.9 ***]", output);
        Assert.Contains("Time played: 1 min", output);
    }

    [Fact]
    public void ControlModesStrikeWithTheirPowerAndAHitSounds () {
        string next = "click Pause;click Settings;click Controls;click Back;click Resume;";
        string output = Play(champ + "down 450 224;up;down 100 100;move 160 100;up;" + shot + next + "click Start;frames 13;" + shot + next + next + "down 200 200;move 250 150;up;frames 200;hit");
        Assert.Contains("(5.3, 0.0, 9.2)", output);
        Assert.Contains("(8.6, 0.0, 15.0)", output);
        // The hit command calls OnCollisionEnter on every component after the last shot, and the
        // sound line must be the final output.
        Assert.EndsWith("(2.0, 0.0, 21.6)\nsound ballCol\n", output);
    }
}
