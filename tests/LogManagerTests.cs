/*
 * Exercises the static LogManager through its public switches. Debug lines depend on
 * IsDebugEnabled, while error lines always reach the per-day file. An unwritable file only prints
 * to the console. WriteLog output depends on IsWriteLogConsole. Each test restores the switches it
 * turns on, so that later tests start with debug and console output off.
 */
using System;
using System.IO;
using System.Reflection;
using TGMasterServer.Common.Log;
using Xunit;

// LogManager is static: all of its tests stay in this one class so that xunit runs them one at a time.
public class LogManagerTests
{
    /// <summary>
    /// Matches the bracketed timestamp with milliseconds and the " : " separator that begins each
    /// file entry.
    /// </summary>
    private const string Stamp = @"^\[\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}:\d{3}\] : ";

    /// <summary>
    /// Swaps Console.Out for a buffer and restores it in finally, so a throwing action cannot leave
    /// later output redirected.
    /// </summary>
    private static string CaptureConsole(Action action)
    {
        TextWriter previous = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(previous);
        }
        return writer.ToString();
    }

    [Fact]
    public void DebugLinesNeedDebugEnabledAndErrorLinesAreAlwaysAppendedToTheDaysFile()
    {
        // A fresh GUID gives a new file for today, so the file holds only this test's entries.
        LogManager.servername = "Test" + Guid.NewGuid().ToString("N");
        string path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "..", "Logs",
            LogManager.servername + "Log" + DateTime.Today.ToString("yyyyMMdd") + ".log");

        LogManager.IsDebugEnabled = true;
        LogManager.DebugFormat("host {0} registered", 7);
        LogManager.ErrorFormat("host {0} is full", 7);
        LogManager.IsDebugEnabled = false;
        LogManager.DebugFormat("not written");
        LogManager.ErrorFormat("written with debug off");

        string[] lines = File.ReadAllLines(path);
        // Each of the three written entries is followed by an empty line, giving six lines. The
        // debug line written while debug is off adds none.
        Assert.Equal(6, lines.Length);
        Assert.Matches(Stamp + @"\[DEBUG\]host 7 registered$", lines[0]);
        Assert.Equal("", lines[1]);
        Assert.Matches(Stamp + @"\[ERROR\]host 7 is full$", lines[2]);
        Assert.Equal("", lines[3]);
        Assert.Matches(Stamp + @"\[ERROR\]written with debug off$", lines[4]);
    }

    [Fact]
    public void UnwritableLogFilePrintsTheErrorAndDoesNotThrow()
    {
        string missingFolder = "Missing" + Guid.NewGuid().ToString("N");
        // The slash places the file inside a folder that does not exist, so it cannot be created.
        LogManager.servername = missingFolder + "/Server";
        LogManager.IsDebugEnabled = true;
        string output = CaptureConsole(() => LogManager.DebugFormat("lost"));
        LogManager.IsDebugEnabled = false;

        Assert.Contains(missingFolder, output);
    }

    [Fact]
    public void WriteLogPrintsOnlyWhenConsoleLoggingIsOn()
    {
        LogManager.IsWriteLogConsole = true;
        string shown = CaptureConsole(() => LogManager.WriteLog("shown"));
        LogManager.IsWriteLogConsole = false;
        string hidden = CaptureConsole(() => LogManager.WriteLog("hidden"));

        // Console output is the bare message plus a newline, with no timestamp.
        Assert.Equal("shown" + Environment.NewLine, shown);
        Assert.Equal("", hidden);
    }
}
