/*
 * One point-of-sale entry from the pos list reply, with each camelCase JSON key mapped onto its
 * property by Newtonsoft.
 */
using Newtonsoft.Json;

namespace UpdaterInstaller.DataTransferObjects
{
    public class ClientPosInfo
    {
        [JsonProperty("posId")]
        public int PosId { get; set; }

        [JsonProperty ("name")]
        public string Name { get; set; }

        /// <summary>
        /// Kept as text here, while LicenseResponse carries posNumber as an int.
        /// </summary>
        [JsonProperty("posNumber")]
        public string PosNumber { get; set; }

        /// <summary>
        /// A short, so a departmentId above 32767 fails deserialization of the whole list reply.
        /// </summary>
        [JsonProperty("departmentId")]
        public short DepartmentId { get; set; }

        [JsonProperty("posKey")]
        public string PosKey { get; set; }

        [JsonProperty("comment")]
        public string Comment { get; set; }

        [JsonProperty("posDesign")]
        public string PosDesign { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("isDeleted")]
        public bool IsDeleted { get; set; }

        [JsonProperty("giftcardIsGlobal")]
        public bool IsGiftCardGlobal { get; set; }

        [JsonProperty("isVippsOrderGenerator")]
        public bool IsVippsOrderGenerator { get; set; }
    }
}
