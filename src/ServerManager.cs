/*
 * Start and Stop forward to ProcessManager, while ServerIsRunning checks for a marker file in the
 * OmniRig settings folder.
 */
using System.IO;
using OmniRig.UnixProcess;

namespace OmniRig.Interfaces
{
    public static class ServerManager
    {
        public static bool ServerIsRunning
        {
            get
            {
                // Only whether the file exists counts; its content is never read.
                return File.Exists(Path.Combine(CSSettings.OmniRigConfigDir, "server_running.tmp"));
            }
        }

        public static bool Start(string path)
        {
            return ProcessManager.Start(path);
        }

        public static void Stop()
        {
            ProcessManager.Stop();
        }
    }
}
