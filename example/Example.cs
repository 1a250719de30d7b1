/*
 * Initializes Gtk, starts the server from the optional first argument, and stops it on Enter.
 */
#:project ../src/UnixProcess.csproj
using System;
using OmniRig.Interfaces;

Gtk.Application.Init();
if (ServerManager.Start(args.Length > 0 ? args[0] : ""))
{
    Console.WriteLine("The server is running; press Enter to stop it.");
    Console.ReadLine();
    ServerManager.Stop();
}
