using System;

namespace UpdaterInstaller.Common
{
    /// <summary>
    /// Result of parsing command-line arguments passed to the installer.
    /// Uses simple string checks — no external parsing library required.
    /// </summary>
    public class CliArguments
    {
        /// <summary>
        /// True when --live was passed.
        /// </summary>
        public bool IsLiveEnvironment { get; private set; }

        /// <summary>
        /// True when --sqlinstall was passed.
        /// </summary>
        public bool InstallSql { get; private set; }

        /// <summary>
        /// True when --adyencert was passed.
        /// </summary>
        public bool InstallAdyenCertificate { get; private set; }

        /// <summary>
        /// True when --ptinstall was passed.
        /// </summary>
        public bool InstallProTouch { get; private set; }

        /// <summary>
        /// Value of --username="X", or null if not provided.
        /// </summary>
        public string Username { get; private set; }

        /// <summary>
        /// Value of --passw="X", or null if not provided.
        /// </summary>
        public string Password { get; private set; }

        /// <summary>
        /// Value of --licence="X", or null if not provided.
        /// </summary>
        public string LicenseKey { get; private set; }

        /// <summary>
        /// True when all three credential arguments were supplied.
        /// </summary>
        public bool HasLicenseCredentials
        {
            get
            {
                // Whitespace-only values count as missing. A value given as --username=" " is
                // stored as a space but still fails this check.
                return !string.IsNullOrWhiteSpace(Username)
                    && !string.IsNullOrWhiteSpace(Password)
                    && !string.IsNullOrWhiteSpace(LicenseKey);
            }
        }

        /// <summary>
        /// Parses the given argument array and returns a populated <see cref="CliArguments"/> instance.
        /// Unknown arguments are silently ignored.
        /// </summary>
        /// <param name="args">The command-line arguments array.</param>
        /// <returns>Populated <see cref="CliArguments"/> instance.</returns>
        public static CliArguments Parse(string[] args)
        {
            var result = new CliArguments();

            // Throws NullReferenceException if args itself is null. An empty array returns an
            // instance with every switch false and every value null.
            foreach (string rawArg in args)
            {
                // A null or whitespace-only array element is skipped, not treated as an error.
                // Trimming also lets " --live " match.
                string arg = rawArg?.Trim();
                if (string.IsNullOrEmpty(arg))
                    continue;

                // Switch names must match exactly apart from case. "--live=true" or "--liveX"
                // falls through every branch and is ignored.
                if (string.Equals(arg, "--live", StringComparison.OrdinalIgnoreCase))
                {
                    result.IsLiveEnvironment = true;
                }
                else if (string.Equals(arg, "--sqlinstall", StringComparison.OrdinalIgnoreCase))
                {
                    result.InstallSql = true;
                }
                else if (string.Equals(arg, "--adyencert", StringComparison.OrdinalIgnoreCase))
                {
                    result.InstallAdyenCertificate = true;
                }
                else if (string.Equals(arg, "--ptinstall", StringComparison.OrdinalIgnoreCase))
                {
                    result.InstallProTouch = true;
                }
                else if (TryGetFlagValue(arg, "--username", out string usernameVal))
                {
                    result.Username = usernameVal;
                }
                else if (TryGetFlagValue(arg, "--passw", out string passwordVal))
                {
                    result.Password = passwordVal;
                }
                else if (TryGetFlagValue(arg, "--licence", out string licenceVal))
                {
                    result.LicenseKey = licenceVal;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks whether <paramref name="arg"/> begins with <c>flagName=</c> (case-insensitive) and extracts the value.
        /// Surrounding double-quotes in the value are stripped.
        /// </summary>
        /// <param name="arg">The raw argument string.</param>
        /// <param name="flagName">E.g. <c>"--username"</c> — used as the prefix to match (case-insensitive).</param>
        /// <param name="value">Receives the extracted value (quotes already stripped); <c>null</c> if the flag was not found.</param>
        /// <returns><c>true</c> if the flag was matched, <c>false</c> otherwise.</returns>
        private static bool TryGetFlagValue(string arg, string flagName, out string value)
        {
            value = null;
            string prefix = flagName + "=";
            // Case-insensitive prefix match on "name=". A bare "--username" with no "=" does not
            // match and is ignored, as is a different name such as "--user=". The prefix includes
            // "=", so "--passw" cannot match an argument like "--password=x".
            if (!arg.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                return false;

            // Strip any surrounding double-quotes from the value
            value = arg.Substring(prefix.Length).Trim('"');
            return true;
        }
    }
}
