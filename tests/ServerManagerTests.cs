/*
 * Tests ServerManager against the stub server and the failure dialogs. The static constructor
 * points XDG_CONFIG_HOME at a fresh temp folder, so the marker file lands there, and initializes
 * Gtk once for all tests. The failure tests poll for a MessageDialog on a Gtk timeout, record its
 * text and dismiss it with Ok.
 */
using System;
using System.IO;
using Gtk;
using OmniRig.Interfaces;
using Xunit;

public class ServerManagerTests
{
    /// <summary>
    /// Four levels up from the test output directory, where the stubs folder is expected.
    /// </summary>
    static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));

    static ServerManagerTests()
    {
        string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(home);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        Application.Init();
    }

    [Fact]
    public void StartsAndStopsTheServer()
    {
        Assert.True(ServerManager.Start(Path.Combine(Root, "stubs/Server.exe")));
        Assert.True(ServerManager.ServerIsRunning);
        ServerManager.Stop();
        Assert.False(ServerManager.ServerIsRunning);
    }

    [Theory]
    [InlineData("", "OmniRig.Server is not installed.")]
    [InlineData("stubs/missing.exe", "OmniRig.Server is not installed.")]
    [InlineData("stubs/Server.cs", "Unable to start the OmniRig.Server.")]
    public void ReportsFailureInADialog(string path, string message)
    {
        string text = null;
        // Returning true keeps the 100 ms poll running; returning false after the first dialog
        // removes it.
        GLib.Timeout.Add(100, () =>
        {
            foreach (Window window in Window.ListToplevels())
            {
                if (window is MessageDialog dialog)
                {
                    text = dialog.Text;
                    dialog.Respond(ResponseType.Ok);
                    return false;
                }
            }
            return true;
        });
        // An empty path is passed unchanged rather than joined to Root.
        Assert.False(ServerManager.Start(path == "" ? "" : Path.Combine(Root, path)));
        Assert.Equal(message, text);
    }
}
