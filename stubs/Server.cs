/*
 * Stand-in for the OmniRig.Server program, which cannot be had here. Run with -run, it writes the
 * marker file and keeps running until the marker is deleted.
 */
using System;
using System.IO;
using System.Threading;
using OmniRig.Interfaces;

class Server
{
    static void Main(string[] args)
    {
        if (args.Length == 0 || args[0] != "-run")
        {
            return;
        }
        Directory.CreateDirectory(CSSettings.OmniRigConfigDir);
        string marker = Path.Combine(CSSettings.OmniRigConfigDir, "server_running.tmp");
        File.WriteAllText(marker, "");
        while (File.Exists(marker))
        {
            Thread.Sleep(50);
        }
    }
}
