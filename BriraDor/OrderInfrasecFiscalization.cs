/*
 * Stores the outcome of one fiscalization request for an order: whether printing is allowed, the
 * control code and server id, the response codes, any error message and a sync flag.
 */
using System;

namespace BriraDor
{
    public class OrderInfrasecFiscalization
    {
        public int Id { get; set; }
        public int OrderId { get; set; }
        public bool PrintAllowed { get; set; }
        public string RequestId { get; set; }
        public string ControlCode { get; set; }
        public string ControlServerId { get; set; }
        public string ResponseCode { get; set; }
        public string SkvResponseCode { get; set; }
        public string ErrorMessage { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public bool IsSyncSuccess { get; set; }
    
        public virtual Orders Orders { get; set; }
    }
}
