/*
 * A pro forma receipt number and data string, tied to PosUserId rather than to an order.
 */
using System;

namespace BriraDor
{
    public class OrderProformaReceipts
    {
        public int Id { get; set; }
        public int PosUserId { get; set; }
        public string ProformaReceiptNumber { get; set; }
        public string ReceiptData { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public bool IsSyncSuccess { get; set; }
    }
}
