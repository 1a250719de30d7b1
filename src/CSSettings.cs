/*
 * Locates the OmniRig folder inside the per-user application-data directory.
 */
using System;
using System.IO;

namespace OmniRig.Interfaces
{
    public static class CSSettings
    {
        public static string OmniRigConfigDir
        {
            get
            {
                // On Unix, .NET takes ApplicationData from XDG_CONFIG_HOME when it is set.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OmniRig");
            }
        }
    }
}
