/*
 * License status and validation reply, in which the message key is an array of strings that hides
 * the base string Message.
 */
using Newtonsoft.Json;

namespace UpdaterInstaller.DataTransferObjects
{
    public class LicenseResponse : ApiResponse
    {
        [JsonProperty("clientName")]
        public string ClientName { get; set; }

        [JsonProperty("departmentName")]
        public string DepartmentName { get; set; }

        [JsonProperty("message")]
        public new string[] Message { get; set; }

        [JsonProperty("posNumber")]
        public int PosNumber { get; set; }
    }
}
