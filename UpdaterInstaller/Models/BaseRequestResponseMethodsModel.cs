/*
 * Shared HTTP plumbing for the back-office calls: it builds an HttpWebRequest, writes its body,
 * obtains the response even for HTTP error statuses, then reads and deserializes the body with
 * Newtonsoft. Callers use the steps in that order: CreateRequest, SendInfoToServer for POSTs,
 * TryGetResponseFromRequest, then TryGetInfoFromResponse, which turns missing replies and parse
 * errors into ApiResponse objects with Status false. Non-success replies, parse failures and every
 * pos list reply are written to AppLog, with the request and response dumped as JSON.
 * ReceiveAccessToken runs the same chain itself and reads the token out of a raw JObject.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using UpdaterInstaller.Common;
using UpdaterInstaller.DataTransferObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace UpdaterInstaller.Models
{
    public class BaseRequestResponseMethodsModel
    {
        // Properties only: Mono's HttpWebRequest.GetObjectData throws when serialized as ISerializable.
        private static readonly JsonSerializerSettings RequestLogSettings = new JsonSerializerSettings { ContractResolver = new DefaultContractResolver { IgnoreSerializableInterface = true } };

        /// <summary>
        /// ContentLength is fixed in advance here, so SendInfoToServer must write exactly
        /// bytesToSend.Length bytes. A null contentType or body leaves that header unset, which is
        /// how the GET pos list request is built.
        /// </summary>
        public HttpWebRequest CreateRequest(string requestMethod, string contentType, string accessToken, string mainUrl, string methodToCall, byte[] bytesToSend)
        {
            var request = (HttpWebRequest)WebRequest.Create(mainUrl + methodToCall);
            request.Method = requestMethod;

            if (contentType != null)
            {
                request.ContentType = contentType;
            }

            if (bytesToSend != null)
            {
                request.ContentLength = bytesToSend.Length;
            }

            // A null or whitespace token adds no Authorization header; any other token is trimmed
            // before "Bearer " is prefixed.
            if (!string.IsNullOrWhiteSpace(accessToken))
            {
                request.Headers.Add("Authorization", "Bearer " + accessToken.Trim());
            }

            return request;
        }

        /// <summary>
        /// Only WebException is caught. An HTTP error status such as 401 raises one that carries
        /// the reply, and that reply is returned so its body can still be parsed.
        /// </summary>
        public HttpWebResponse TryGetResponseFromRequest(HttpWebRequest request, string requestJson = "", bool readAndLogError = true)
        {
            HttpWebResponse response = null;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                AppLog.Error("BaseRequestResponseMethodsModel", "TryGetResponseFromRequest", $"{ex}. \n Called Url : {request?.Address.AbsoluteUri}.", "");
                // ex.Response is null when no HTTP reply arrived, such as on a timeout or a
                // refused connection, and a null result becomes a Status false entity later on.
                response = (HttpWebResponse)ex.Response;
            }

            return response;
        }

        /// <summary>
        /// Raw bytes win when both are given; the json string is written through a StreamWriter
        /// only when bytes are null, and with neither nothing is written. Disposing the stream
        /// finishes the body.
        /// </summary>
        public void SendInfoToServer(HttpWebRequest request, byte[] bytesToSend = null, string json = null)
        {
            if (bytesToSend != null)
            {
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytesToSend, 0, bytesToSend.Length);
                }
            }
            else if (json != null)
            {
                using (var stream = request.GetRequestStream())
                {
                    using (var streamWriter = new StreamWriter(stream))
                    {
                        streamWriter.Write(json);
                    }
                }
            }
        }

        /// <summary>
        /// The body is read once into a string and that string serves both the log and the
        /// deserializer, because the response stream cannot be read a second time.
        /// </summary>
        public TEntity ParseInfoFromResponseToEntity<TEntity>(HttpWebResponse response, HttpWebRequest request, string requestJson = "")
        {
            var responseString = GetMessageFromResponse(response);

            if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Created)
            {
                this.LogRequestResponse(request, response, requestJson, responseString);
            }

            // Pos list replies are logged even on 200 OK.
            if (typeof(TEntity) == typeof(ClientPoses))
            {
                this.LogRequestResponse(request, response, requestJson, responseString);
            }


            // Malformed JSON throws here, and TryGetInfoFromResponse catches that.
            return JsonConvert.DeserializeObject<TEntity>(responseString);
        }

        /// <summary>
        /// Disposing the reader also closes the response stream.
        /// </summary>
        public string GetMessageFromResponse(HttpWebResponse response)
        {
            using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
            {
                return streamReader.ReadToEnd();
            }
        }

        /// <summary>
        /// Never returns null: a missing reply gives an entity with a fixed message and Status
        /// false, and any exception while parsing gives ErrorDuringParsing's entity.
        /// </summary>
        public TEntity TryGetInfoFromResponse<TEntity>(HttpWebResponse response, HttpWebRequest request, string requestJson = "") where TEntity : ApiResponse, new()
        {
            TEntity entity;

            if (response != null)
            { 
                try
                {
                    entity = this.ParseInfoFromResponseToEntity<TEntity>(response, request, requestJson);
                    // Overwrites any value read from JSON. A body of the JSON literal null leaves
                    // entity null, so this line throws and also routes to ErrorDuringParsing.
                    entity.HttpStatusCode = response.StatusCode;
                }
                catch (Exception)
                {
                    entity = this.ErrorDuringParsing<TEntity>(response);
                    // Logged without the response body, since the string read inside the failed
                    // parse is not available here.
                    this.LogRequestResponse(request, response, requestJson);
                }
            }
            else
            {
                // HttpStatusCode stays at its default of 0 because no reply exists. For
                // LicenseResponse, this message lands in the hidden base property, not in the
                // string array.
                entity = new TEntity
                {
                    Message = "Foo object because of null response.",
                    Status = false,
                    IsUnauthorized = false
                };
                AppLog.Info($"Error during getting response from request occured. It means that error code of response >= 400. Predictable type of entity is {typeof(TEntity)}");
            }

            return entity;
        }

        /// <summary>
        /// IsUnauthorized is true only for a 401 reply, and Message is set to empty rather than
        /// left null.
        /// </summary>
        public TEntity ErrorDuringParsing<TEntity>(HttpWebResponse response) where TEntity : ApiResponse, new()
        {
            TEntity entity = new TEntity();

            entity.Message = string.Empty;
            entity.Status = false;
            entity.HttpStatusCode = response.StatusCode;
            entity.IsUnauthorized = response.StatusCode == HttpStatusCode.Unauthorized;

            AppLog.Info($"Error during parsing to model occured with type {typeof(TEntity)}");

            return entity;
        }

        public void LogRequestResponse(HttpWebRequest request, HttpWebResponse response, string requestJson = "", string responseJson = "")
        {
            this.LogRequest(request, requestJson);
            this.LogResponse(response, responseJson);
        }

        /// <summary>
        /// requestJson is pretty-printed only if it parses as JSON. The form bodies used here, e.g.
        /// licenseKey=ABC, do not parse, so the catch logs them as they are.
        /// </summary>
        public void LogRequest(HttpWebRequest request, string requestJson = "")
        {
            try
            {
                string requestJsonString = string.Empty;
                if (!String.IsNullOrEmpty(requestJson))
                {
                    requestJsonString = "\nRequest json:\n" + JToken.Parse(requestJson).ToString(Formatting.Indented) + "\n";
                }

                AppLog.Info("\nRequest info:\n" + JsonConvert.SerializeObject(request, Newtonsoft.Json.Formatting.Indented, RequestLogSettings) + "\n" + (!String.IsNullOrEmpty(requestJsonString) ? requestJsonString : ""));
            }
            catch
            {
                AppLog.Info("\nRequest info:\n" + JsonConvert.SerializeObject(request, Newtonsoft.Json.Formatting.Indented, RequestLogSettings) + "\n" + (!String.IsNullOrEmpty(requestJson) ? requestJson : ""));
            }

        }

        /// <summary>
        /// The response object is serialized with default settings, unlike the request, and a body
        /// that isn't JSON is logged as it is.
        /// </summary>
        public void LogResponse(HttpWebResponse response, string responseJson = "")
        {
            try
            {
                string responseJsonString = string.Empty;
                if (!string.IsNullOrEmpty(responseJson))
                {
                    responseJsonString = "\nResponse json:\n" + JToken.Parse(responseJson).ToString(Formatting.Indented) + "\n";
                }
                AppLog.Info("\nResponse info:\n" + JsonConvert.SerializeObject(response, Newtonsoft.Json.Formatting.Indented) + "\n" + (!String.IsNullOrEmpty(responseJsonString) ? responseJsonString : ""));
            }
            catch
            {
                AppLog.Info("\nResponse info:\n" + JsonConvert.SerializeObject(response, Newtonsoft.Json.Formatting.Indented) + "\n" + (!String.IsNullOrEmpty(responseJson) ? responseJson : ""));
            }
        }

        /// <summary>
        /// Errors while creating or writing the request throw to the caller, where GetAccessToken
        /// catches them; a reply of any status is parsed as a JObject.
        /// </summary>
        public string ReceiveAccessToken(string apiUsername, string apiPassword, string url)
        {
            string accessToken = string.Empty;

            var methodToCall = @"api/v1/getaccesstoken";
            // Credentials go as form fields in clear text, trimmed and URL-encoded.
            string requestJson = @"username=" + WebUtility.UrlEncode(apiUsername.Trim()) + "&password=" + WebUtility.UrlEncode(apiPassword.Trim());
            byte[] bytesToSend = Encoding.UTF8.GetBytes(requestJson);

            // No bearer token is sent, because this call is what obtains one.
            var request = CreateRequest("POST", "application/x-www-form-urlencoded", null, url, methodToCall, bytesToSend);
            SendInfoToServer(request, bytesToSend);

            var response = TryGetResponseFromRequest(request, requestJson);

            // A null response means no HTTP reply and leaves the token empty. The parse below
            // omits requestJson, so logging a non-success reply leaves out the credential body.
            if (response != null)
            {
                // An error body without a "token" key leaves the token empty.
                accessToken = (string)ParseInfoFromResponseToEntity<JObject>(response, request)?["token"] ?? string.Empty;
            }

            return accessToken;
        }
    }
}
