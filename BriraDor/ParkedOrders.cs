/*
 * Each row is one cart line of an order parked on a table. It carries TableId and a LineNumber but
 * no order id, plus the same pricing, VAT, discount, lock, payment and sync fields as a held line.
 * Combo, condiment and connected-product lines name their parent through product ids and Guids,
 * and a line also carries a payment order id as text.
 */
using System;

namespace BriraDor
{
    public class ParkedOrders
    {
        public int ParkedOrderId { get; set; }
        public int TableId { get; set; }
        public int LineNumber { get; set; }
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public decimal Quantity { get; set; }
        public decimal ProductPriceInclVat { get; set; }
        public decimal ProductPriceExclVat { get; set; }
        public decimal TotalProductPriceInclVat { get; set; }
        public decimal TotalProductPriceExclVat { get; set; }
        /// <summary>
        /// A double beside decimal amounts, so mixing them needs an explicit cast.
        /// </summary>
        public double VatRateMultiplier { get; set; }
        public Nullable<decimal> VatRatePercent { get; set; }
        public decimal TotalVatAmount { get; set; }
        public Nullable<float> DiscountPercentage { get; set; }
        public Nullable<decimal> ProductDiscount { get; set; }
        public Nullable<decimal> TotalProductDiscount { get; set; }
        public Nullable<decimal> PurchasePrice { get; set; }
        public decimal SubTotal { get; set; }
        /// <summary>
        /// ParkedOrderUuid, RowNumberUuid and CartIndexUuid are plain Guids that hold Guid.Empty
        /// until set.
        /// </summary>
        public System.Guid ParkedOrderUuid { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public int PosId { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int CreatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDateTime { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        /// <summary>
        /// IsActive and IsDeleted are separate flags, so a line can be inactive without being
        /// deleted.
        /// </summary>
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsTakeAway { get; set; }
        public bool IsPriceChanged { get; set; }
        /// <summary>
        /// Nullable byte: 0 to 255, or null.
        /// </summary>
        public Nullable<byte> FailSyncAttemptCount { get; set; }
        public bool IsSyncSuccess { get; set; }
        public Nullable<System.DateTime> SyncAttemptDate { get; set; }
        public bool IsLocked { get; set; }
        public bool IsBonged { get; set; }
        public bool IsPaymentDone { get; set; }
        public Nullable<decimal> NormalPriceInclVat { get; set; }
        public Nullable<decimal> NormalPriceExclVat { get; set; }
        public Nullable<decimal> TakeAwayPriceInclVat { get; set; }
        public Nullable<decimal> TakeAwayPriceExclVat { get; set; }
        public System.Guid RowNumberUuid { get; set; }
        public string Comment { get; set; }
        public bool IsCombo { get; set; }
        public Nullable<int> ComboParentProductId { get; set; }
        public System.Guid CartIndexUuid { get; set; }
        public Nullable<decimal> OldProductPriceInclVat { get; set; }
        public Nullable<decimal> OldProductPriceExclVat { get; set; }
        public Nullable<decimal> SpecialProductPriceInclVat { get; set; }
        public Nullable<decimal> SpecialProductPriceExclVat { get; set; }
        public Nullable<bool> IsCampaign { get; set; }
        public bool IsConnectedProduct { get; set; }
        public bool HasConnectedProduct { get; set; }
        public Nullable<bool> IsPerUnit { get; set; }
        public Nullable<bool> IsForce { get; set; }
        public Nullable<bool> IsEditable { get; set; }
        public string WeightUnit { get; set; }
        public Nullable<int> PriceRuleId { get; set; }
        public string PriceRuleName { get; set; }
        public Nullable<int> CustomerGroupId { get; set; }
        public bool IsProductCondiment { get; set; }
        /// <summary>
        /// A condiment line here points to its parent by the parent's row Guid, which is nullable
        /// for lines with no parent. HoldOrders has no such field and uses
        /// ProductCondimentParentProduct and CondimentParentCartIndexGuid instead.
        /// </summary>
        public Nullable<System.Guid> ParentRowNumberUuid { get; set; }
        public Nullable<decimal> ComboChildQuantity { get; set; }
        public Nullable<System.Guid> ConnectedProductParentCartIndexGuid { get; set; }
        /// <summary>
        /// Kept as text, so no numeric or format check applies to it here.
        /// </summary>
        public string VippsPaymentOrderId { get; set; }
    }
}
