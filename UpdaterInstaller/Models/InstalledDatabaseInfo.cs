/*
 * Holds one database's fetched name, credentials, connection string and versions, alongside
 * Original copies of each, plus flags for which API server its stored URL matched; Server turns
 * those flags into a label.
 */
using UpdaterInstaller.Common;

namespace UpdaterInstaller.Models
{
    public class InstalledDatabaseInfo
    {
        public bool IsTestServer { get; set; }

        public bool IsLiveServer { get; set; }

        public ProTouchVersion Version { get; set; }

        public ProTouchVersion OriginalVersion { get; set; }

        public bool IsFetchedWithError { get; set; }

        /// <summary>
        /// A case-sensitive ordinal comparison with the DatabaseName text.
        /// </summary>
        public bool IsMain
        {
            get
            {
                return DatabaseName.Equals("ProTouch");
            }
        }

        public string Server
        {
            get
            {
                return this.GetServer();
            }
        }

        /// <summary>
        /// Both flags set gives "Error", only IsTestServer gives "Test", only IsLiveServer gives
        /// "Live", and neither gives "No info".
        /// </summary>
        private string GetServer()
        {
            if (this.IsTestServer)
            {
                if (IsLiveServer)
                {
                    return "Error";
                }

                return "Test";
            }

            if (this.IsLiveServer)
            {
                return "Live";
            }

            return "No info";
        }

        public string DatabaseName { get; set; } = string.Empty;

        public string OriginalDatabaseName { get; set; } = string.Empty;

        public string ApiUsername { get; set; } = string.Empty;

        public string OriginalApiUsername { get; set; } = string.Empty;

        public string ApiPassword { get; set; } = string.Empty;

        public string OriginalApiPassword { get; set; } = string.Empty;

        public string ConnectionString { get; set; } = string.Empty;
    }
}
