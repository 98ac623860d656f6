using BackOffice;
using System;
using System.Configuration;
using System.IO;
using System.Net;
using UpdaterInstaller.Common;
using UpdaterInstaller.Models;
using Xunit;

namespace UpdaterInstaller.Tests
{
    /// <summary>
    /// Runs the models and the start against the stand-in back office on the loopback port of the
    /// test config.
    /// </summary>
    public class BackOfficeTests : IDisposable
    {
        /// <summary>
        /// Read once for the whole class. The fixture's server listens on this URL's port.
        /// </summary>
        private static readonly string Url = ConfigurationManager.AppSettings["TestServerUrl"];
        /// <summary>
        /// The GetPosesInfo test expects poses.json beside the test binaries to hold three entries.
        /// </summary>
        private readonly BackOfficeServer _server = new BackOfficeServer(new Uri(Url).Port, "apiuser", "apipass", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "poses.json"));
        private readonly BackOfficeApiModel _model = new BackOfficeApiModel();

        public BackOfficeTests()
        {
            _server.Start();
            // Removes licence values stored by an earlier test, so registry reads start empty.
            SystemInfoHelper.DropRegistryDirectory();
        }

        public void Dispose()
        {
            _server.Dispose();
            // Main sets this static flag to true, so it is reset here to keep later tests from
            // echoing log lines to the console.
            CliContext.IsCliMode = false;
            SystemInfoHelper.DropRegistryDirectory();
        }

        /// <summary>
        /// Every call fetches a new token, and the server keeps every token it has issued.
        /// </summary>
        private string Token() => _model.GetAccessToken("apiuser", "apipass", Url);

        [Fact]
        public void GetAccessToken_OnlyForTheApiCredentials()
        {
            Assert.NotEqual(string.Empty, Token());
            Assert.Equal(string.Empty, _model.GetAccessToken("apiuser", "wrong", Url));
            Assert.Equal(string.Empty, _model.GetAccessToken("apiuser", "", Url));
            // The refusal's body has no token: an empty token, not an exception.
            Assert.Equal(string.Empty, new BaseRequestResponseMethodsModel().ReceiveAccessToken("apiuser", "wrong", Url));
        }

        [Fact]
        public void GetAccessToken_SendsFormCharactersOfTheCredentialsAsTheyAre()
        {
            // The next port up avoids a clash with the fixture's server. The POS list file can be
            // null because this test never asks for the list.
            string url = $"http://127.0.0.1:{new Uri(Url).Port + 1}/";
            // Space, &, + , = and % all have meaning in a form body, and the server URL-decodes
            // each pair. So the token comes only if the model percent-encodes them. Sent raw,
            // "password=p&ss+w=rd%" would split at & and give the password "p", which gets a 401.
            using (var server = new BackOfficeServer(new Uri(url).Port, "api user", "p&ss+w=rd%", null))
            {
                server.Start();

                Assert.NotEqual(string.Empty, _model.GetAccessToken("api user", "p&ss+w=rd%", url));
            }
        }

        [Fact]
        public void VerifyLicense_IsRefusedWithItsMessage()
        {
            // The stub answers 403 with a message array holding one string.
            var license = _model.VerifyLicense("AB12-CD34", Url, Token());

            Assert.False(license.Status);
            Assert.Equal(HttpStatusCode.Forbidden, license.HttpStatusCode);
            Assert.Contains("accepts no licence", Assert.Single(license.Message));
        }

        [Fact]
        public void CheckIfPosKeySetForLicense_IsRefused()
        {
            var license = _model.CheckIfPosKeySetForLicense("AB12-CD34", "001A2B3C4D5E", Url, Token());

            Assert.False(license.Status);
            Assert.NotEmpty(license.Message);
        }

        [Fact]
        public void ActivateLicense_IsRefused()
        {
            // Here the stub sends the message as a single string, not an array, so Contains checks
            // for a substring.
            var response = _model.ActivateLicense(Url, Token(), "001A2B3C4D5E");

            Assert.False(response.Status);
            Assert.Contains("activates no POS key", response.Message);
        }

        [Fact]
        public void GetPosesInfo_ReadsThePosList_AndFlagsABadToken()
        {
            // Checks entries of poses.json: the first POS key, and the name and department of the
            // third entry.
            var poses = _model.GetPosesInfo(Token(), Url);

            Assert.True(poses.Status);
            Assert.Equal(3, poses.PosesList.Count);
            Assert.Equal("001A2B3C4D5E", poses.PosesList[0].PosKey);
            Assert.Equal("Bar", poses.PosesList[2].Name);
            Assert.Equal(2, poses.PosesList[2].DepartmentId);

            // An unknown token gets a 401 with isUnauthorized set, and no list.
            var refused = _model.GetPosesInfo("not-a-token", Url);
            Assert.True(refused.IsUnauthorized);
            Assert.Null(refused.PosesList);
        }

        [Fact]
        public void IsInternetAccessAvailable_TrueOnlyWhileTheServerAnswers()
        {
            Assert.True(_model.IsInternetAccessAvailable());

            // Closes the listener early, so the same check must now fail.
            _server.Dispose();

            Assert.False(_model.IsInternetAccessAvailable());
        }

        [Fact]
        public void Main_WithCredentials_EndsRefusedAndStoresNoLicenceKey()
        {
            // The token succeeds but the licence is refused, so Main exits with 3 before any
            // registry write. The key therefore reads empty and the POS number null.
            int exitCode = Program.Main(new[] { "--username=apiuser", "--passw=apipass", "--licence=AB12-CD34" });

            Assert.Equal(3, exitCode);
            Assert.Equal(string.Empty, SystemInfoHelper.GetMainLicenseKey());
            Assert.Null(SystemInfoHelper.GetPosNumber());
        }

        [Fact]
        public void Main_WithAWrongPassword_EndsWithoutToken()
        {
            // A wrong password gives no token, so Main exits with 2.
            Assert.Equal(2, Program.Main(new[] { "--username=apiuser", "--passw=wrong", "--licence=AB12-CD34" }));
        }

        [Fact]
        public void Main_WithoutLicence_PrintsTheUsage()
        {
            var output = new StringWriter();
            var console = Console.Out;
            // Captures the usage text. The finally block restores the console even when the
            // assertion fails.
            Console.SetOut(output);
            try
            {
                Assert.Equal(1, Program.Main(new[] { "--username=apiuser", "--passw=apipass" }));
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Contains("--licence=", output.ToString());
        }
    }
}
