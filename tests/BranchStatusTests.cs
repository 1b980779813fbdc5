/*
 * Starts the built program with a time zone that sets its local hour, then checks the printed
 * branch statuses, the document copy and the closing pause; each run gets a fresh temp folder as
 * its working directory.
 */
using System.Diagnostics;
using Xunit;

// Runs the built program as a user does, in a new working folder, with TZ set for the local hour wanted.
public class BranchStatusTests {
    const string Source = @"C:\Users\Student\Desktop\Small Basic Folder 1\Document.txt";
    const string Destination = @"C:\Users\Student\Desktop\Small Basic Folder 2";

    static Process Start(int hour, string folder) {
        // Hours the zone must be ahead of UTC, kept within -9..14: wanting hour 3 at 20 UTC gives
        // 7, while wanting 20 at 3 UTC gives 17, which becomes -7.
        int ahead = ((hour - DateTime.UtcNow.Hour) % 24 + 24) % 24;
        if (ahead > 14) ahead -= 24;
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "BranchStatus.dll")) {
            WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
        // Etc/GMT names carry the inverted sign, so ahead 7 becomes Etc/GMT-7, ahead -7 becomes
        // Etc/GMT+7, and zero prints as +0.
        start.Environment["TZ"] = $"Etc/GMT{-ahead:+0;-0;+0}";
        return Process.Start(start)!;
    }

    static string Run(int hour, string folder) {
        using var program = Start(hour, folder);
        // Closing input at once lets the final pause read end of input instead of blocking, so
        // ReadToEnd can finish.
        program.StandardInput.Close();
        string output = program.StandardOutput.ReadToEnd();
        program.WaitForExit();
        Assert.Equal(0, program.ExitCode);
        return output;
    }

    static string NewFolder() => Directory.CreateTempSubdirectory().FullName;

    [Theory]
    [InlineData(1, "closed", "closed", "closed")]
    [InlineData(2, "closed", "closed", "open")]
    [InlineData(6, "closed", "closed", "open")]
    [InlineData(7, "closed", "open", "open")]
    [InlineData(9, "closed", "open", "open")]
    [InlineData(10, "open", "open", "open")]
    [InlineData(12, "open", "open", "open")]
    [InlineData(13, "open", "open", "closed")]
    [InlineData(17, "open", "open", "closed")]
    [InlineData(18, "open", "closed", "closed")]
    [InlineData(20, "open", "closed", "closed")]
    [InlineData(21, "closed", "closed", "closed")]
    public void PrintsEachBranchStatusForTheLocalHour(int hour, string local, string newYork, string london) {
        string output = Run(hour, NewFolder());
        Assert.Contains($"The local branch is {local}\n", output);
        Assert.Contains($"The New York branch is {newYork}\n", output);
        Assert.Contains($"The London branch is {london}\n", output);
    }

    [Fact]
    public void CopiesTheDocumentOnlyWhileLondonIsClosed() {
        foreach (int hour in new[] { 1, 2 }) {
            string folder = NewFolder();
            // Source is rooted on Windows, where Path.Combine returns it unchanged; where
            // backslash paths are not rooted, it becomes one name inside the temp folder.
            File.WriteAllText(Path.Combine(folder, Source), "report " + hour);
            Directory.CreateDirectory(Path.Combine(folder, Destination));
            string output = Run(hour, folder);
            string copy = Path.Combine(folder, Destination, "Document.txt");
            // London is closed at hour 1 and open at hour 2, so only the first run may copy.
            Assert.Equal(hour == 1, output.Contains("Your file has been copied."));
            Assert.Equal(hour == 1 ? "report 1" : null, File.Exists(copy) ? File.ReadAllText(copy) : null);
        }
        // With no source file, CopyFile fails and the success message is absent.
        Assert.DoesNotContain("Your file has been copied.", Run(1, NewFolder()));
    }

    [Fact]
    public void WaitsForAKeyBeforeItEnds() {
        using var program = Start(10, NewFolder());
        while (!program.StandardOutput.ReadLine()!.StartsWith("The London branch")) { }
        // Still running a second after its last line means it is waiting in the pause.
        Assert.False(program.WaitForExit(1000));
        program.StandardInput.Write('x');
        program.StandardInput.Close();
        Assert.True(program.WaitForExit(10000));
    }
}
