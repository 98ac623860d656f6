/*
 * Wraps the back-office calls for license status, license validation, pos key activation, access
 * tokens, reachability and the pos list. Each POST method builds a form body, creates the request
 * through the shared helper, writes the body, then reads and parses the reply into a typed result;
 * the GET pos list skips the write. A missing HTTP reply or an unparsable body comes back as a
 * result with Status false. The caller supplies the base url and a bearer token, which
 * GetAccessToken can obtain first.
 */
using UpdaterInstaller.DataTransferObjects;
using System;
using System.Configuration;
using System.Net;
using System.Text;

namespace UpdaterInstaller.Models
{
    public class BackOfficeApiModel
    {
        private readonly BaseRequestResponseMethodsModel _communication = new BaseRequestResponseMethodsModel();

        public LicenseResponse VerifyLicense(string licenseKey, string url, string accessToken)
        {
            string methodToCall = @"api/v3/license/status";
            // Dashes are stripped and the ends trimmed, so " AB-CD-EF " goes as licenseKey=ABCDEF;
            // unlike the token call's fields, the key is not URL-encoded.
            string requestJson = @"licenseKey=" + licenseKey.Trim().Replace("-", "");
            byte[] bytesToSend = Encoding.UTF8.GetBytes(requestJson);

            var request = _communication.CreateRequest("POST", "application/x-www-form-urlencoded", accessToken, url, methodToCall, bytesToSend);
            // Writing the body opens the connection, and a failure here throws out of the method
            // instead of giving a Status false result.
            _communication.SendInfoToServer(request, bytesToSend);

            var response = _communication.TryGetResponseFromRequest(request, requestJson);

            // An HTTP error reply is still parsed, so its JSON fields survive; only a missing
            // reply falls back to the generic Status false entity.
            return _communication.TryGetInfoFromResponse<LicenseResponse>(response, request, requestJson);
        }

        public ApiResponse ActivateLicense(string url, string accessToken, string posKey)
        {
            string methodToCall = @"api/v1/pos/setkey";
            string requestJson = @"posKey=" + posKey.Trim();
            byte[] bytesToSend = Encoding.UTF8.GetBytes(requestJson);

            var request = _communication.CreateRequest("POST", "application/x-www-form-urlencoded", accessToken, url, methodToCall, bytesToSend);
            _communication.SendInfoToServer(request, bytesToSend);

            var response = _communication.TryGetResponseFromRequest(request, requestJson);

            return _communication.TryGetInfoFromResponse<ApiResponse>(response, request, requestJson);
        }

        public LicenseResponse CheckIfPosKeySetForLicense(string licenseKey, string posKey, string url, string accessToken)
        {
            string methodToCall = @"api/v3/license/validate";

            // Both keys go in one form body, e.g. licenseKey=ABCDEF&posKey=K1.
            string requestJson = @"licenseKey=" + licenseKey.Trim().Replace("-", "") + "&posKey=" + posKey.Trim();
            byte[] bytesToSend = Encoding.UTF8.GetBytes(requestJson);

            var request = _communication.CreateRequest("POST", "application/x-www-form-urlencoded", accessToken, url, methodToCall, bytesToSend);

            _communication.SendInfoToServer(request, bytesToSend);

            var response = _communication.TryGetResponseFromRequest(request, requestJson);

            return _communication.TryGetInfoFromResponse<LicenseResponse>(response, request, requestJson);
        }

        /// <summary>
        /// Returns true only when the ServerStatusUrl endpoint answers with JSON whose status is
        /// true; a missing setting, a timeout after 10 seconds or an unparsable body all give
        /// false. Redirects are not followed, so a 3xx reply is parsed as it stands.
        /// </summary>
        public bool IsInternetAccessAvailable()
        {
            try
            {
                string url = ConfigurationManager.AppSettings["ServerStatusUrl"];

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

                request.AllowAutoRedirect = false;
                request.Timeout = 10000;
                request.ContentType = @"application/json";

                var response = _communication.TryGetResponseFromRequest(request, "");
                var statusResponse = _communication.TryGetInfoFromResponse<ApiResponse>(response, request, "");

                return statusResponse.Status;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns an empty string rather than null when either credential is null or empty, or
        /// when the token call throws.
        /// </summary>
        public string GetAccessToken(string apiUsername, string apiPassword, string url)
        {
            string accessToken = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(apiUsername) && !string.IsNullOrEmpty(apiPassword))
                {
                    accessToken = _communication.ReceiveAccessToken(apiUsername, apiPassword, url);
                }
            }
            catch (Exception)
            {
                 accessToken = string.Empty;
            }

            return accessToken;
        }

        public ClientPoses GetPosesInfo(string accessToken, string mainUrl)
        {
            // One page of at most 1000 entries with a fixed offset of 0, so entries past the first
            // 1000 are not returned.
            string methodToCall = @"api/v1/pos/list?_format=json&offset=0&limit=1000";

            var request = _communication.CreateRequest("GET", null, accessToken, mainUrl, methodToCall, null);
            // The parsing helper logs every ClientPoses reply in full, whatever its status.
            var response = _communication.TryGetResponseFromRequest(request);

            return _communication.TryGetInfoFromResponse<ClientPoses>(response, request);
        }
    }
}
