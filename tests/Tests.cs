/*
 * Drives Program.Main with a typed script through the redirected console and checks the status
 * line printed for each input line, so lines[i] belongs to input line i.
 */
using System;
using System.IO;
using Xunit;

public class Tests
{
    static string[] Run(string input)
    {
        StringWriter output = new();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Program.Main();
        return output.ToString().Split('\n');
    }

    [Fact]
    public void MovementKeysSetFlagsAndCrouchHeight()
    {
        // The trailing empty line is a third frame with no keys held, which the test expects to
        // restore height 1.8.
        string[] lines = Run("W D\nS A\n\n");
        Assert.Contains("[FORWARD, True] [BACKWARD, False] [CROUCH, False] [RUN, True]", lines[0]);
        Assert.Contains("[BACKWARD, True] [CROUCH, True] [RUN, False] [AIM, False] [DEATH_FORWARD, False] height=1 ", lines[1]);
        Assert.Contains("[CROUCH, False] [RUN, False] [AIM, False] [DEATH_FORWARD, False] height=1.8 ", lines[2]);
    }

    [Fact]
    public void MouseTurnsSlowerWhileAiming()
    {
        string[] lines = Run("1\nMouse1 1\n\n");
        Assert.Contains("torque=(0, 15, 0) aim=(0, 0, 0)", lines[0]);
        // Torque is the running sum of AddTorque in the stub, so the aiming frame added only 5 to
        // reach 20, against 15 for the same mouse value without Mouse1.
        Assert.Contains("torque=(0, 20, 0) aim=(0, 1, 20)", lines[1]);
        Assert.Contains("aim=(0, 0, 0)", lines[2]);
    }

    [Fact]
    public void HeldFireShootsOnceEveryThreeSeconds()
    {
        string[] lines = Run("Mouse0\nMouse0\nMouse0\nMouse0\n");
        Assert.Contains("shots=1 ", lines[2]);
        Assert.Contains("shots=2 ", lines[3]);
    }

    [Fact]
    public void PlayerWallGoesRedYellowGreenThenShuts()
    {
        // Ten newlines make ten frames. StartSequence runs before the first line is printed, so
        // lines[0] already shows red.
        string[] lines = Run("playerwall" + new string('\n', 10));
        Assert.Contains("light=red lit=True player=True door=True", lines[0]);
        Assert.Contains("light=yellow", lines[2]);
        Assert.Contains("light=green lit=True player=True door=False", lines[4]);
        Assert.Contains("lit=False player=False door=True", lines[9]);
    }
}
