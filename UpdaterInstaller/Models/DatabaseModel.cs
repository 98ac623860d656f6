/*
 * Keeps the installer's records in the application database through DatabaseAccess contexts:
 * installed app and schema versions, encrypted API credentials, the pos number lookup and the
 * full-sync marker. Schema upgrades load a script assembly from a fixed path and run one versioned
 * script after another, splitting each on GO lines; the first failing script stops the chain and
 * UpdateDatabase reports 1. Each public method opens and disposes its own context, so calls share
 * no state. Most methods swallow exceptions, but SetApiCredentials and the InstalledDatabaseInfo
 * overload of SetInstalledVersion let them propagate.
 */
using UpdaterInstaller.Common;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UpdaterInstaller.Models
{
    public class DatabaseModel
    {
        public int UpdateDatabase(string installedDatabaseVersion, string destinationDatabaseVersion, string connectionString)
        {
            // Versions become integers by deleting dots and commas, e.g. "1.2.3" gives 123 and
            // "1,2,5" gives 125. Text that is not numeric throws here, before the try, so it never
            // yields a return of 1.
            var currentDBVersion = int.Parse(installedDatabaseVersion.Replace(".", "").Replace(",", "").Trim());
            var destinationDBVersion = int.Parse(destinationDatabaseVersion.Replace(".", "").Replace(",", "").Trim());

            AppLog.Info("DatabaseModel",
                "UpdateDatabase",
                "Update database.\n" +
                $"Installed database version: {currentDBVersion}.\n" +
                $"New database version: {destinationDBVersion}.\n" +
                "Dll path: C:\\Program Files (x86)\\Beldatra\\ProTouch\\DBScript.dll.\n");

            // Patch failures are logged and return 1; 0 means every script was applied.
            try
            {
                PatchDatabase(currentDBVersion, destinationDBVersion, connectionString);
                AppLog.Info("DatabaseModel", "UpdateDatabase", "Database patched");
            }
            catch (Exception ex)
            {
                AppLog.Error("DatabaseModel", "UpdateDatabase", ex.ToString());
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Upserts the first AppVersionInfo row. With an empty table it inserts a row that carries
        /// the given pos id; otherwise it changes only the two version strings and leaves PosId as
        /// stored. Errors are logged, not thrown, so the caller cannot tell whether the save
        /// happened.
        /// </summary>
        public void SetInstalledVersion(string exeVersion, string databaseVersion, int posId, string connectionString = "")
        {
            try
            {
                using (var context = new DatabaseAccess(connectionString))
                {
                    var appVersion = context.PTDB.AppVersionInfo.FirstOrDefault();
                    if (appVersion == null)
                    {
                        context.PTDB.AppVersionInfo.Add(new BriraDor.AppVersionInfo
                        {
                            PosId = posId,
                            InstalledAppVersion = exeVersion,
                            InstalledDBVersion = databaseVersion,
                            LastCheckedDateTime = DateTime.Parse("2000-01-01")
                        });
                    }
                    else
                    {
                        appVersion.InstalledAppVersion = exeVersion;
                        appVersion.InstalledDBVersion = databaseVersion;
                    }

                    context.PTDB.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                AppLog.Error("DatabaseModel", "SetInstalledVersion", ex.ToString());
            }
        }

        #region Database update

        /// <summary>
        /// Each batch is sent as its own command, so batches that already ran stay applied when a
        /// later batch of the same script fails.
        /// </summary>
        private void ExecuteSqlScript(string script, string version, string connectionString = "")
        {
            try
            {
                // Go is not valid SQL syntax, so ensure any GO statements are removed before executing the script
                var commands = Regex.Split(script, @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);

                using (var context = new DatabaseAccess(connectionString))
                {
                    // The split matches only GO standing alone on its line, in any case and with
                    // optional spaces or tabs: "  go  " separates batches, while "GO 5" or "SELECT
                    // 1 GO" stays inside a batch.
                    foreach (var command in commands)
                    {
                        // Line breaks stay, so a "--" comment ends with its line.
                        var trimmedCommand = command.Trim();
                        // Empty pieces, such as the text after a trailing GO, are skipped.
                        if (!String.IsNullOrEmpty(trimmedCommand))
                        {
                            context.PTDB.Database.ExecuteSqlCommand(trimmedCommand);
                        }
                    }
                }

                AppLog.Info("Database patch " + version + " applied");
            }
            catch (Exception ex)
            {
                AppLog.Error(
                    "DatabaseModel",
                    "UpdateDatabase",
                    $"Error occured during applying {version} :\n {ex}");
                // Stops the later versions' scripts too.
                throw;
            }
        }

        /// <summary>
        /// Looks up the class DBScript.DBVersion followed by the digits (version 123 gives
        /// DBScript.DBVersion123), creates an instance and calls its scriptList method; only the
        /// first tuple is used, with Item2 as the logged label and Item3 as the SQL. If no such
        /// class exists, the lookup throws, which UpdateDatabase reports as 1.
        /// </summary>
        private Tuple<int, string, string> GetScript(string dbVersion, Assembly assemblyToSearch)
        {
            var versionNumber = new string(dbVersion.Where(c => c != '.').ToArray());
            var dbVersionInfo = (List<Tuple<int, string, string>>)assemblyToSearch.GetType($"DBScript.DBVersion{versionNumber}").GetMethod("scriptList")?.
              Invoke(Activator.CreateInstance(assemblyToSearch.GetType($"DBScript.DBVersion{versionNumber}")), null);

            return dbVersionInfo.FirstOrDefault();
        }

        /// <summary>
        /// Recurses once per version, from currentVersion up to desiredVersion inclusive. Example:
        /// current 123 and desired 125 run the scripts for 123, 124 and 125 in that order, then
        /// stop when currentVersion reaches 126. A version whose list is empty ends the run early
        /// and steps currentVersion back by one. A failing script throws through every level, so no
        /// later version is attempted.
        /// </summary>
        private void UpdateDatabaseFromScripts(ref int currentVersion, int desiredVersion, Assembly assemblyToSearch, string connectionString)
        {
            if (currentVersion > desiredVersion) return;
            var dbVersionInfo = this.GetScript(currentVersion.ToString(), assemblyToSearch);

            if (dbVersionInfo != null)
            {
                this.ExecuteSqlScript(dbVersionInfo.Item3, dbVersionInfo.Item2, connectionString);
            }
            else
            {
                currentVersion -= 1;
                return;
            }

            currentVersion += 1;
            this.UpdateDatabaseFromScripts(ref currentVersion, desiredVersion, assemblyToSearch, connectionString);
        }

        private void PatchDatabase(int currentVersion, int desiredVersion, string connectionString)
        {
            // The DLL is read from a fixed install path on each call and loaded from bytes, so the
            // file itself is not kept locked.
            Assembly scriptAssembly = Assembly.Load(File.ReadAllBytes("C:\\Program Files (x86)\\Beldatra\\ProTouch\\DBScript.dll"));

            this.UpdateDatabaseFromScripts(ref currentVersion, desiredVersion, scriptAssembly, connectionString);
        }

        #endregion

        /// <summary>
        /// Changes only an existing ApiDetails row, and with none nothing is saved. The new values
        /// are stored only when both encrypt to non-blank text; otherwise the old credentials stay.
        /// The connection string is built from the database name here.
        /// </summary>
        public void SetApiDetails(string apiUsername, string apiPassword, string databaseName)
        {
            try
            {
                using (var context = new DatabaseAccess(this.GetDatabaseConnectionString(databaseName)))
                {
                    var apiDetails = context.PTDB.ApiDetails.FirstOrDefault();
                    if (apiDetails != null)
                    {
                        var apiUsernameEncrypted = SecurityHandler.Encrypt(apiUsername);
                        var apiPasswordEncrypted = SecurityHandler.Encrypt(apiPassword);

                        if (!string.IsNullOrWhiteSpace(apiUsernameEncrypted) &&
                            !string.IsNullOrWhiteSpace(apiPasswordEncrypted))
                        {
                            apiDetails.ApiUsername = apiUsernameEncrypted;
                            apiDetails.ApiPassword = apiPasswordEncrypted;
                        }

                        context.PTDB.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.Error("DatabaseModel", "SetApiDetails", ex.ToString());
            }
        }

        /// <summary>
        /// Follows the first AppVersionInfo row to its PosId, then looks for the PosDetails row
        /// with that id. Returns true only when both rows exist, and each miss sets its own
        /// errorMessage; an exception returns false with a generic message.
        /// </summary>
        public bool GetPosNumber(out string posNumber, out string errorMessage, string connectionString = "")
        {
            try
            {
                posNumber = string.Empty;
                errorMessage = string.Empty;
                bool isSuccess = false;
                using (var context = new DatabaseAccess(connectionString))
                {
                    var appInfo = context.PTDB.AppVersionInfo.FirstOrDefault();
                    if (appInfo != null)
                    {
                        var posId = appInfo.PosId;
                        var posDetails = context.PTDB.PosDetails.FirstOrDefault(x => x.PosId == posId);
                        if (posDetails != null)
                        {
                            posNumber = posDetails.PosNumber;
                            isSuccess = true;
                        }
                        else
                        {
                            errorMessage = $"No pos details found for database with pos id {posId}";
                        }
                    }
                    else
                    {
                        errorMessage = "No installed application info found in the database. Probably it is new database";
                    }
                }

                return isSuccess;
            }
            catch
            {
                AppLog.Error("Error occured during fetching pos number");
            }

            errorMessage = "failed to fetch pos number";
            posNumber = string.Empty;
            return false;
        }

        public string GetDatabaseConnectionString(string databaseName)
        {
            return SqlHelper.GetConnectionString(databaseName);
        }

        /// <summary>
        /// Never throws: any exception, whether from the connection, decryption or an unparsable
        /// version, sets IsFetchedWithError and keeps whatever fields were already filled. Each
        /// Original field receives the same value as its editable counterpart.
        /// </summary>
        public InstalledDatabaseInfo GetInstalledProTouchDatabaseInfo(string databaseName)
        {
            InstalledDatabaseInfo dbInfo = new InstalledDatabaseInfo();
            try
            {
                var connectionString = GetDatabaseConnectionString(databaseName);
                using (var context = new DatabaseAccess(connectionString))
                {

                    dbInfo.DatabaseName = databaseName;
                    dbInfo.OriginalDatabaseName = databaseName;
                    dbInfo.ConnectionString = connectionString;

                    var apiDetails = context.PTDB.ApiDetails.FirstOrDefault();
                    if (apiDetails != null)
                    {
                        var apiURL = SecurityHandler.Decrypt(apiDetails.ApiUrl);
                        var apiUsername = SecurityHandler.Decrypt(apiDetails.ApiUsername);
                        var apiPassword = SecurityHandler.Decrypt(apiDetails.ApiPassword);

                        // An exact ordinal match, so a URL that differs only in case or trailing
                        // slash sets neither flag.
                        dbInfo.IsTestServer = string.Equals("https://ws.testserver.example/", apiURL);
                        dbInfo.IsLiveServer = string.Equals("https://ws.liveserver.example/", apiURL);

                        // Credentials are copied only when both decrypt to non-blank text;
                        // otherwise the fields stay empty strings.
                        if (!string.IsNullOrWhiteSpace(apiUsername) &&
                            !string.IsNullOrWhiteSpace(apiPassword))
                        {
                            dbInfo.ApiUsername = apiUsername;
                            dbInfo.ApiPassword = apiPassword;
                            dbInfo.OriginalApiUsername = apiUsername;
                            dbInfo.OriginalApiPassword = apiPassword;
                        }
                    }

                    var appVersion = context.PTDB.AppVersionInfo.FirstOrDefault();
                    if (appVersion != null)
                    {
                        // new Version needs at least major.minor, so a stored value such as "5",
                        // or an empty one, throws here and marks the fetch as failed; with no row,
                        // Version stays null.
                        var appVer = new Version(appVersion.InstalledAppVersion);
                        var dbVer = new Version(appVersion.InstalledDBVersion);

                        dbInfo.Version = new ProTouchVersion { ApplicationVersion = appVer, DatabaseVersion = dbVer };
                        dbInfo.OriginalVersion = new ProTouchVersion { ApplicationVersion = appVer, DatabaseVersion = dbVer };
                    }
                }
            }
            catch (Exception)
            {
                dbInfo.IsFetchedWithError = true;
            }
        
            return dbInfo;
        }

        /// <summary>
        /// Encrypts the credentials and saves them into the existing ApiDetails row. Returns false
        /// with a message when the row is missing or either encrypted value is blank, and database
        /// errors reach the caller.
        /// </summary>
        public bool SetApiCredentials(InstalledDatabaseInfo databaseInfo, out string errorMessage)
        {
            errorMessage = String.Empty;
            using (var context = new DatabaseAccess(databaseInfo.ConnectionString))
            {
                var apiDetails = context.PTDB.ApiDetails.FirstOrDefault();
                if (apiDetails != null)
                {
                    var apiUsernameEncrypted = SecurityHandler.Encrypt(databaseInfo.ApiUsername);
                    var apiPasswordEncrypted = SecurityHandler.Encrypt(databaseInfo.ApiPassword);

                    if (!string.IsNullOrWhiteSpace(apiUsernameEncrypted) &&
                        !string.IsNullOrWhiteSpace(apiPasswordEncrypted))
                    {
                        apiDetails.ApiUsername = apiUsernameEncrypted;
                        apiDetails.ApiPassword = apiPasswordEncrypted;

                        context.PTDB.SaveChanges();
                        return true;
                    }
                    else
                    {
                        errorMessage = "API username and password shouldn't be empty";
                    }
                }
                else
                {
                    errorMessage = "No api credentials in the database";
                }
            }

            return false;
        }

        /// <summary>
        /// Needs databaseInfo.Version to be non-null and a row to exist; it never inserts one.
        /// Version.ToString keeps only the components given, so a Version built from "1.2" is
        /// stored as "1.2".
        /// </summary>
        public bool SetInstalledVersion(InstalledDatabaseInfo databaseInfo, out string errorMessage)
        {
            errorMessage = String.Empty;
            using (var context = new DatabaseAccess(databaseInfo.ConnectionString))
            {
                var appVersion = context.PTDB.AppVersionInfo.FirstOrDefault();
                if (appVersion != null)
                {
                    appVersion.InstalledAppVersion = databaseInfo.Version.ApplicationVersion.ToString();
                    appVersion.InstalledDBVersion = databaseInfo.Version.DatabaseVersion.ToString();
                    context.PTDB.SaveChanges();
                    return true;
                }

                errorMessage = "No installed versions in the database";
            }

            return false;
        }

        /// <summary>
        /// Changes only the SyncDetails row whose TableName is FullSync; without that row nothing
        /// is saved, and errors are logged and swallowed.
        /// </summary>
        public void SetFullSyncDate(string databaseName)
        {
            try
            {
                using (var context = new DatabaseAccess(this.GetDatabaseConnectionString(databaseName)))
                {
                    var syncdetails = context.PTDB.SyncDetails
                        .FirstOrDefault(x => x.TableName == "FullSync");

                    if (syncdetails != null)
                    {
                        syncdetails.LastSyncDate = DateTime.Parse("2000-01-01");

                        context.PTDB.SaveChanges();
                    }

                }
            }
            catch (Exception ex)
            {
                AppLog.Error("DatabaseModel", "SetFullSyncDate", ex.ToString());
            }
        }

        /// <summary>
        /// An empty table and a failed query both return string.Empty, and only the log line tells
        /// them apart.
        /// </summary>
        public string GetExeVersion(string connectionString = "")
        {
            try
            {
                using (var context = new DatabaseAccess(connectionString))
                {
                    var appVersion = context.PTDB.AppVersionInfo.FirstOrDefault();
                    if (appVersion == null)
                    {
                        AppLog.Info("DatabaseModel", "GetExeVersion", "No exe version available");
                    }
                    else
                    {
                        return appVersion.InstalledAppVersion;
                    }
                }
            }
            catch
            {
                AppLog.Info("DatabaseModel", "GetExeVersion", "Can't get exe version");
            }

            return string.Empty;
        }

        /// <summary>
        /// Works like GetExeVersion but returns the stored database version text.
        /// </summary>
        public string GetDatabaseVersion(string connectionString = "")
        {
            try
            {
                using (var context = new DatabaseAccess(connectionString))
                {
                    var appVersion = context.PTDB.AppVersionInfo.FirstOrDefault();
                    if (appVersion == null)
                    {
                        AppLog.Info("DatabaseModel", "GetDatabaseVersion", "No database version available");
                    }
                    else
                    {
                        return appVersion.InstalledDBVersion;
                    }
                }
            }
            catch
            {
                AppLog.Info("DatabaseModel", "GetDatabaseVersion", "Can't get database version");
            }

            return string.Empty;
        }

    }
}
