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
        process.StandardInput.Close();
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
        Assert.Equal(1, output.Split("Choice: ").Length - 1);
    }

    [Fact]
    public void GoesAgainOnChoiceOneAndEndsAtTheEndOfTheInput()
    {
        var output = Run("16\n1\n3\n");
        Assert.Contains("| 4294967296 | 68719476736\n", output);
        Assert.Contains("1 | 3 | 9 | 27 | 81 | 243 | 729 | 2187 | 6561 | 19683\n", output);
        Assert.Equal(2, output.Split("Choice: ").Length - 1);
    }

    [Fact]
    public void TextForTheBaseCountsAsZeroAndAWordEnds()
    {
        var output = Run("ten\none\n");
        Assert.Contains("from 1s to 0s", output);
        Assert.Contains("1 | 0 | 0 | 0 | 0 | 0 | 0 | 0 | 0 | 0\n", output);
        Assert.Equal(1, output.Split("Choice: ").Length - 1);
    }
}
