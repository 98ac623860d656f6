/*
 * Exercises BriraDorContext and DatabaseModel while no server can be reached, so each test checks
 * either the model EF builds offline or the failure values a job returns. The static constructor
 * installs a fixed manifest token before any context is created, which lets the EDMX be written
 * without a connection. The update test copies this test assembly to the program's DBScript.dll
 * path, so the two DBScript classes at the end serve as its version scripts.
 */
using BriraDor;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;
using UpdaterInstaller.Common;
using UpdaterInstaller.Models;
using Xunit;

namespace UpdaterInstaller.Tests
{
    /// <summary>
    /// No SQL Server runs here: the test config points the main database at a closed loopback
    /// port, so these show that each job builds the model and reaches the SqlClient connection.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Returns a constant token for every connection, so EF picks its provider manifest without
        /// opening the connection to ask the server.
        /// </summary>
        private class FixedManifestToken : IManifestTokenResolver
        {
            public string ResolveManifestToken(DbConnection connection) => "2012";
        }

        /// <summary>
        /// A static constructor runs before the first test instance exists, so the handler is in
        /// place before any context loads the EF configuration.
        /// </summary>
        static DatabaseTests()
        {
            // Lets EF build the model without asking a server for its version.
            DbConfiguration.Loaded += (sender, args) => args.ReplaceService<IManifestTokenResolver>((resolver, key) => new FixedManifestToken());
        }

        /// <summary>
        /// All tests in this class use the main database's connection string, which the test config
        /// points at no live server.
        /// </summary>
        private static string MainConnectionString => SqlHelper.GetConnectionString("ProTouch");

        [Fact]
        public void Context_MapsEveryEntityOfBriraDor()
        {
            // Every public class in the BriraDor namespace, other than the context, is expected to
            // be an entity, so a non-entity public class added there would fail this test.
            var entityTypes = typeof(BriraDorContext).Assembly.GetTypes().Where(t => t.IsClass && t.IsPublic && t.Namespace == "BriraDor" && t != typeof(BriraDorContext)).ToList();
            using (var context = new BriraDorContext(MainConnectionString))
            using (var writer = new StringWriter())
            {
                using (var xml = XmlWriter.Create(writer))
                {
                    // Writing the EDMX makes EF build the whole model, and the fixed token keeps
                    // this offline.
                    EdmxWriter.WriteEdmx(context, xml);
                }

                var edmx = writer.ToString();
                foreach (var type in entityTypes)
                {
                    Assert.Contains($"<EntityType Name=\"{type.Name}\"", edmx);
                }
                Assert.Contains("Table=\"Products\"", edmx);
                // ToString on the query gives its SQL text without running it, which shows the
                // SyncDetails set translates.
                Assert.Contains("SELECT", context.SyncDetails.Where(x => x.TableName == "FullSync").ToString());
            }
        }

        [Fact]
        public void SetApiCredentials_ReachesTheSqlServerConnection()
        {
            var info = new InstalledDatabaseInfo { ConnectionString = MainConnectionString, ApiUsername = "user", ApiPassword = "pass" };

            // Record.Exception hands back the thrown exception instead of letting it fail the
            // test.
            var ex = Record.Exception(() => new DatabaseModel().SetApiCredentials(info, out _));

            // GetBaseException walks the inner exceptions to the innermost one, so wrappers added
            // by the model don't matter; a SqlException there shows the call got as far as the
            // SqlClient connection.
            Assert.IsAssignableFrom<SqlException>(ex.GetBaseException());
        }

        [Fact]
        public void GetInstalledDatabaseInfo_FlagsTheErrorAndKeepsWhatItKnows()
        {
            // The fetch fails at the connection, yet the name, main flag and connection string are
            // still filled in.
            var info = new DatabaseModel().GetInstalledProTouchDatabaseInfo("ProTouch");

            Assert.True(info.IsFetchedWithError);
            Assert.Equal("ProTouch", info.DatabaseName);
            Assert.True(info.IsMain);
            Assert.Contains("Initial Catalog=ProTouch", info.ConnectionString);
            Assert.Null(info.Version);
        }

        [Fact]
        public void UpdateDatabase_RunsTheVersionScriptOfDBScriptDll()
        {
            // Under Mono the program's Windows path is a file name in the current folder.
            const string dllPath = "C:\\Program Files (x86)\\Beldatra\\ProTouch\\DBScript.dll";
            // The final true overwrites a copy left by an earlier run.
            File.Copy(typeof(DBScript.DBVersion100).Assembly.Location, dllPath, true);
            var output = new StringWriter();
            var console = Console.Out;
            try
            {
                // In CLI mode the model's messages go to the console, which the next line
                // redirects into output.
                CliContext.IsCliMode = true;
                Console.SetOut(output);

                // The test pins the return value at 1 for this run, in which the 1.0.0 script
                // fails.
                Assert.Equal(1, new DatabaseModel().UpdateDatabase("1.0.0", "1.0.1", MainConnectionString));
            }
            finally
            {
                // Restored in finally so a failure here leaves neither the console, the CLI flag
                // nor the copied DLL to the tests that run next.
                Console.SetOut(console);
                CliContext.IsCliMode = false;
                File.Delete(dllPath);
            }

            // Matches the message text as the model writes it, spelling included.
            Assert.Contains("Error occured during applying 1.0.0", output.ToString());
            Assert.Contains("SqlException", output.ToString());
            // The failed 1.0.0 script stops the upgrade before 1.0.1.
            Assert.DoesNotContain("applying 1.0.1", output.ToString());
        }

        [Fact]
        public void Readers_GiveTheirFailureValues()
        {
            var model = new DatabaseModel();

            Assert.False(model.GetPosNumber(out string posNumber, out string errorMessage));
            Assert.Equal(string.Empty, posNumber);
            Assert.Equal("failed to fetch pos number", errorMessage);
            Assert.Equal(string.Empty, model.GetExeVersion());
            // With no server the version lookup gives an empty string rather than throwing.
            Assert.Equal(string.Empty, model.GetDatabaseVersion(MainConnectionString));
        }
    }
}

namespace DBScript
{
    /// <summary>
    /// A version script as the installed program's DBScript.dll holds them.
    /// </summary>
    public class DBVersion100
    {
        /// <summary>
        /// Each tuple holds a number, the version string and the script text.
        /// </summary>
        public List<Tuple<int, string, string>> scriptList()
        {
            // The GO line splits the text into two batches, and the UPDATE batch is the one
            // expected to fail against the unreachable server.
            return new List<Tuple<int, string, string>> { Tuple.Create(100, "1.0.0", "UPDATE SyncDetails SET LastSyncDate = GETDATE()\nGO\nSELECT 1") };
        }
    }

    public class DBVersion101
    {
        public List<Tuple<int, string, string>> scriptList()
        {
            return new List<Tuple<int, string, string>> { Tuple.Create(101, "1.0.1", "SELECT 2") };
        }
    }
}
