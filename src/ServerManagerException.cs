/*
 * Defines an exception type for server-management errors, with an optional message.
 */
using System;

namespace OmniRig.Interfaces
{
    public class ServerManagerException : Exception
    {
        public ServerManagerException()
        {
        }

        public ServerManagerException(string message) : base(message)
        {
        }
    }
}
