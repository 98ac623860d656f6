/*
 * Runs the licence check from the command line and reports the result as an exit code. It returns
 * 1 when the username, password or licence is missing, 2 when no access token comes back, 3 when
 * the licence is refused, and 0 after the licence key and POS number are stored. The --live switch
 * chooses LiveServerUrl over TestServerUrl.
 */
using System;
using System.Configuration;
using UpdaterInstaller.Common;
using UpdaterInstaller.DataTransferObjects;
using UpdaterInstaller.Models;

namespace UpdaterInstaller
{
    public static class Program
    {
        /// <summary>
        /// Command-line licence check: gets an access token with the API credentials, asks the back
        /// office for the licence's status and, when it is accepted, stores the licence key and POS
        /// number in the registry.
        /// </summary>
        public static int Main(string[] args)
        {
            CliArguments cli = CliArguments.Parse(args);
            // This is set before any model call, so AppLog also prints every later log line to the
            // console.
            CliContext.IsCliMode = true;

            if (!cli.HasLicenseCredentials)
            {
                Console.WriteLine("Usage: UpdaterInstaller.exe --username=\"API username\" --passw=\"API password\" --licence=\"licence key\" [--live] [--sqlinstall] [--adyencert] [--ptinstall]");
                return 1;
            }

            // A missing setting gives a null URL.
            string url = ConfigurationManager.AppSettings[cli.IsLiveEnvironment ? "LiveServerUrl" : "TestServerUrl"];
            var backOffice = new BackOfficeApiModel();

            string accessToken = backOffice.GetAccessToken(cli.Username, cli.Password, url);
            if (string.IsNullOrEmpty(accessToken))
            {
                Console.WriteLine("No access token: the API username or password is wrong, or the server " + url + " did not answer.");
                return 2;
            }

            LicenseResponse license = backOffice.VerifyLicense(cli.LicenseKey, url, accessToken);
            if (!license.Status)
            {
                // Message may be null; nothing is then printed after the colon.
                Console.WriteLine("The licence was refused: " + string.Join(" ", license.Message ?? new string[0]));
                return 3;
            }

            // Only an accepted licence reaches these registry writes; every failing path returns
            // before them.
            SystemInfoHelper.SetLicenseKey(cli.LicenseKey);
            SystemInfoHelper.SetPosNumber(license.PosNumber);
            Console.WriteLine($"Licence accepted. Client: {license.ClientName}, department: {license.DepartmentName}, POS number: {license.PosNumber}");
            return 0;
        }
    }
}
