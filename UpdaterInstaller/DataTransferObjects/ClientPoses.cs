/*
 * Pos list reply: the base envelope plus the entries under the snake_case key pos_details.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace UpdaterInstaller.DataTransferObjects
{
    public class ClientPoses : ApiResponse
    {
        [JsonProperty("pos_details")]
        public IList<ClientPosInfo> PosesList { get; set; }
    }
}
