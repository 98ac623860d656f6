/*
 * Records a quantity of a product written off at a POS, with its purchase price, waste type,
 * creator and sync state.
 */
using System;

namespace BriraDor
{
    public class Waste
    {
        public int WasteId { get; set; }
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public decimal Quantity { get; set; }
        public string WasteType { get; set; }
        public string Comment { get; set; }
        public decimal PurchasePrice { get; set; }
        /// <summary>
        /// Both order references are nullable, so a waste row can exist without any order.
        /// </summary>
        public Nullable<int> OrderId { get; set; }
        public Nullable<System.Guid> OrderUuid { get; set; }
        public int PosId { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int CreatedBy { get; set; }
        /// <summary>
        /// As a nullable byte, the failed-attempt count is either unset or between 0 and 255.
        /// </summary>
        public Nullable<byte> FailSyncAttemptCount { get; set; }
        public bool IsSyncSuccess { get; set; }
        public Nullable<System.DateTime> SyncAttemptDate { get; set; }
        public Nullable<System.DateTime> ServerDateTime { get; set; }
    }
}
