/*
 * Records one receipt copy of an order, pairing the original and copy receipt numbers with the
 * copy time and a sync flag.
 */
using System;

namespace BriraDor
{
    public class OrderReceiptCopies
    {
        public int Id { get; set; }
        public int OrderId { get; set; }
        public string OriginalReceiptNumber { get; set; }
        public string CopyReceiptNumber { get; set; }
        public System.DateTime CopyDateTime { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public bool IsSyncSuccess { get; set; }
    }
}
