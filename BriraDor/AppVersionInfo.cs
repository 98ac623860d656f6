/*
 * Records, per point of sale, installed and available application and database versions, when they
 * were last checked, and retry settings, linked to PosDetails through PosId.
 */
using System;

namespace BriraDor
{
    public class AppVersionInfo
    {
        public int ID { get; set; }
        public int PosId { get; set; }
        public string InstalledAppVersion { get; set; }
        public string AvailableAppVersion { get; set; }
        public string InstalledDBVersion { get; set; }
        public string AvailableDBVersion { get; set; }
        public System.DateTime LastCheckedDateTime { get; set; }
        public Nullable<bool> IsUpdateAvailable { get; set; }
        public bool IsAutoUpdateApplication { get; set; }
        /// <summary>
        /// Timer, MaxAttemptAllowed and AttemptCount are all nullable, so code comparing them must
        /// handle null first.
        /// </summary>
        public Nullable<int> Timer { get; set; }
        public Nullable<int> MaxAttemptAllowed { get; set; }
        public Nullable<int> AttemptCount { get; set; }

        public virtual PosDetails PosDetails { get; set; }
    }
}
