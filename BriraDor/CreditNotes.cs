/*
 * A credit note tied to an order, with its number, original and remaining amount, expiry, and
 * creation and update audit data.
 */
using System;

namespace BriraDor
{
    public class CreditNotes
    {
        public int CreditNoteId { get; set; }
        public int OrderId { get; set; }
        public string CreditNoteNumber { get; set; }
        public decimal OriginalAmount { get; set; }
        /// <summary>
        /// RestAmount is stored apart from OriginalAmount; this class does not bound one by the
        /// other.
        /// </summary>
        public decimal RestAmount { get; set; }
        public System.DateTime ExpiryDate { get; set; }
        public string Title { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int CreatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDateTime { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
    }
}
