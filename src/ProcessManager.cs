/*
 * Launches a server program under mono, waits for ServerManager to report it running, and shows a
 * modal Gtk error dialog on failure, returning false; stopping deletes a marker file in the config
 * directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using Gtk;
using OmniRig.Interfaces;

namespace OmniRig.UnixProcess
{
    internal static class ProcessManager
    {
        public static bool Start(string path)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
                {
                    throw new ServerManagerException("OmniRig.Server is not installed.");
                }

                try
                {
                    // The path is wrapped in quotes so that a path containing spaces stays one
                    // argument.
                    ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + path + "\" -run");
                    startInfo.UseShellExecute = false;

                    Process.Start(startInfo)?.Dispose();
                    int counter = 0;
                    while (ServerManager.ServerIsRunning == false)
                    {
                        System.Threading.Thread.Sleep(10);
                        counter++;

                        // Polling every 10 ms, 500 checks give the server about five seconds to
                        // come up.
                        if (500 == counter)
                        {
                            throw new ServerManagerException();
                        }
                    }
                    return true;
                }
                catch
                {
                    // Any failure in this block, including the timeout, is replaced by this
                    // message.
                    throw new ServerManagerException("Unable to start the OmniRig.Server.");
                }
            }
            catch (ServerManagerException ex)
            {
                Dialog dialog = new MessageDialog(null,
                    DialogFlags.Modal,
                    MessageType.Error,
                    ButtonsType.Ok,
                    ex.Message);
                // Run blocks until the user presses OK.
                dialog.Run();
                dialog.Destroy();
                return false;
            }
        }

        public static void Stop()
        {
            String path = Path.Combine(CSSettings.OmniRigConfigDir, "server_running.tmp");
            if (File.Exists(path))
            {
                try
                {
                    // Delete failures are swallowed, so Stop gives no sign of them.
                    File.Delete(path);
                }
                catch
                {
                } 
            }
        }
    }
}
