using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class GameTests
{
    // Plays the built example with the lines given ('|' between them) and matches all it prints.
    [Theory]
    [InlineData("loadinstruct|loadmainmenu|loadplay", @"\A\[Instructions\] .*\n\[Main menu\] .*\n\[Main play\] music\(0,0\) ")]
    [InlineData("loadplay|up 0.32|wait 0.68|wait 3|wait 2|wait 2", @"enemy\(6.22,3.25\) enemy\(6.21,0.08\) enemy\(6.22,-3.03\)\n.*enemy\(6.21,0.08\)\n.*enemy\(6.22,-3.03\)\n.*enemy\(6.22,3.25\)\z")]
    [InlineData("loadplay|up 1", @"player\(-6,5.08\).*\z")]
    [InlineData("loadplay|wait 1|fire|wait 0.5|wait 2", @"bullet\(-5.4,0.08\)\n.*bullet\(-2.9,0.08\)\n.*""Score : 1""")]
    [InlineData("loadplay|up 0.64|fire|down 1.26|fire|up 0.32|wait 7|wait 40", @"""Planet Health : 95"".*\ndetroyer ran\n\[Game over\] music\(0,0\) buttons\(0,0\)\z")]
    [InlineData("loadplay|wait 7|cont", @"\n\[Game over\] music\(0,0\) buttons\(0,0\)\n\[Main play\] music\(0,0\) planet.*\z")]
    [InlineData("quitting|loadplay", @"\A\[Main menu\].*\z")]
    // While the pause menu shows, nothing moves, spawns or fires; esc hides it and play goes on, as on a new play.
    [InlineData("loadplay|wait 2|esc|fire|wait 5|esc|wait 1|esc|loadplay|wait 2", @"\n(.*pausemenu.*)\n\1\n\1\n((?!.*pausemenu).*)\n(?!\2\n).*\n.*\n.*\n.*enemy.*\z")]
    // Two bullets a frame apart touch: neither is an enemy, so both fly on and nothing scores.
    [InlineData("loadplay|fire|fire|wait 0.1", @"""Score : 0"" spawners\(0,0\) bullet\(-4.8,0.08\) bullet\(-4.9,0.08\)\z")]
    public void Plays(string input, string expected)
    {
        var game = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
            { RedirectStandardInput = true, RedirectStandardOutput = true });
        game.StandardInput.Write(input.Replace('|', '\n') + "\n");
        game.StandardInput.Close();
        Assert.Matches(expected, game.StandardOutput.ReadToEnd().Trim());
    }
}
