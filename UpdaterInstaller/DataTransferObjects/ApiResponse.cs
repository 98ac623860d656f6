/*
 * Common envelope of back-office replies: JSON keys map onto status, code, message and flags,
 * while HttpStatusCode has no key and is filled in from the HTTP reply after parsing.
 */
using Newtonsoft.Json;
using System;
using System.Net;

namespace UpdaterInstaller.DataTransferObjects
{
    public class ApiResponse
    {
        [JsonProperty("status")]
        public bool Status { get; set; }

        [JsonProperty("code")]
        public int Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("isUnauthorized")]
        public bool IsUnauthorized { get; set; }

        [JsonProperty("dateTimeBeforeQryExec")]
        public DateTime DateTimeBeforeQueryExecuted { get; set; }

        public HttpStatusCode HttpStatusCode { get; set; }
    }
}
