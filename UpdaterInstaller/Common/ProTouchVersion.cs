/*
 * Holds an application version and a database version as System.Version values.
 */
using System;

namespace UpdaterInstaller.Common
{
    public class ProTouchVersion
    {
        public Version ApplicationVersion { get; set; }

        public Version DatabaseVersion { get; set; }
    }
}
