/*
 * Checks the built program end to end: Run starts Program.dll through dotnet, pipes in a script of
 * answers and returns all it printed. Tests check the ten place values and how many choice prompts
 * appear.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class ProgramTests
{
    // Runs the built program as a user does, with the input piped in.
    private static string Run(string input)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Program.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var process = Process.Start(start)!;
        process.StandardInput.Write(input);
        // Closing input marks its end, where Read returns an empty value.
        process.StandardInput.Close();
        // Reading output while the process runs keeps a full pipe from stalling it.
        var output = process.StandardOutput.ReadToEndAsync();
        Assert.True(process.WaitForExit(30000), "the program did not end");
        Assert.Equal(0, process.ExitCode);
        return output.Result;
    }

    [Fact]
    public void PrintsThePlacesOfTheBaseAndExitsOnChoiceTwo()
    {
        var output = Run("2\n2\n");
        Assert.StartsWith("Pick the base of your number system: ", output);
        Assert.Contains("These are the places, from 1s to 512s", output);
        Assert.Contains("1 | 2 | 4 | 8 | 16 | 32 | 64 | 128 | 256 | 512\n", output);
        // Split yields one more piece than there are matches, so this counts the prompts.
        Assert.Equal(1, output.Split("Choice: ").Length - 1);
    }

    [Fact]
    public void GoesAgainOnChoiceOneAndEndsAtTheEndOfTheInput()
    {
        var output = Run("100\n1\n1.1\n");
        Assert.Contains("from 1s to 1000000000000000000s", output);
        Assert.Contains("| 10000000000000000 | 1000000000000000000\n", output);
        Assert.Contains("1 | 1.1 | 1.21 | 1.331 | 1.4641 | 1.61051 | 1.771561 | 1.9487171 | 2.14358881 | 2.357947691\n", output);
        Assert.Equal(2, output.Split("Choice: ").Length - 1);
    }

    [Fact]
    public void TextForTheBaseCountsAsZeroAndAWordEnds()
    {
        var output = Run("ten\none\n");
        // Text counts as 0 and Math.Pow gives 0^0 = 1, so only the 1s place is 1.
        Assert.Contains("from 1s to 0s", output);
        Assert.Contains("1 | 0 | 0 | 0 | 0 | 0 | 0 | 0 | 0 | 0\n", output);
        Assert.Equal(1, output.Split("Choice: ").Length - 1);
    }
}
