/*
 * Stores one gift card issued against an order, with the original amount, the remaining amount, an
 * expiry, and created and updated audit fields.
 */
using System;

namespace BriraDor
{
    public class GiftCards
    {
        public int GiftCardId { get; set; }
        public int OrderId { get; set; }
        public string GiftCardNumber { get; set; }
        public decimal OriginalAmount { get; set; }
        /// <summary>
        /// Kept apart from OriginalAmount, so the issued value and the amount left are two values
        /// that can differ.
        /// </summary>
        public decimal RestAmount { get; set; }
        public System.DateTime ExpiryDate { get; set; }
        public string Title { get; set; }
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
        public int CreatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDateTime { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public string Comment { get; set; }
        public Nullable<int> LineNumber { get; set; }
        public bool IsGlobal { get; set; }
        public Nullable<System.Guid> GiftCardOrderUuid { get; set; }
    }
}
