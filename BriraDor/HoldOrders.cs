/*
 * Each row is one cart line of an order put on hold. It carries OrderReference and a LineNumber
 * but no order id, and it holds the full pricing of the line: unit and total prices with and
 * without VAT, VAT, discounts, and normal, take-away, old and special price variants. Combo,
 * condiment and connected-product lines point to a parent through product ids and cart index
 * Guids, and customer contact fields travel on every line.
 */
using System;

namespace BriraDor
{
    public class HoldOrders
    {
        public int HoldOrderId { get; set; }
        public string OrderReference { get; set; }
        public int LineNumber { get; set; }
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public decimal Quantity { get; set; }
        public decimal ProductPriceInclVat { get; set; }
        public decimal ProductPriceExclVat { get; set; }
        public decimal TotalProductPriceInclVat { get; set; }
        public decimal TotalProductPriceExclVat { get; set; }
        /// <summary>
        /// VatRateMultiplier is a double while the amounts are decimal, so any arithmetic that
        /// mixes them needs an explicit cast.
        /// </summary>
        public double VatRateMultiplier { get; set; }
        public Nullable<decimal> VatRatePercent { get; set; }
        public decimal TotalVatAmount { get; set; }
        /// <summary>
        /// DiscountPercentage is a nullable float, so read it with a null check or ?? before use.
        /// </summary>
        public Nullable<float> DiscountPercentage { get; set; }
        public Nullable<decimal> ProductDiscount { get; set; }
        public Nullable<decimal> TotalProductDiscount { get; set; }
        public Nullable<decimal> PurchasePrice { get; set; }
        public decimal SubTotal { get; set; }
        public System.Guid HoldOrderUuid { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public int PosId { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int CreatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDateTime { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsTakeAway { get; set; }
        public bool IsPriceChanged { get; set; }
        /// <summary>
        /// Nullable byte: it holds 0 to 255, and readers must also handle null.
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
        /// <summary>
        /// RowNumberUuid and CartIndexUuid are plain Guids, so a line built without setting them
        /// holds Guid.Empty.
        /// </summary>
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
        /// A plain int, unlike the nullable CondimentParentCartIndexGuid below, so a line with no
        /// condiment parent still holds a number, 0 by default.
        /// </summary>
        public int ProductCondimentParentProduct { get; set; }
        public Nullable<System.Guid> CondimentParentCartIndexGuid { get; set; }
        public Nullable<decimal> ComboChildQuantity { get; set; }
        public Nullable<System.Guid> ConnectedProductParentCartIndexGuid { get; set; }
        /// <summary>
        /// CustomerUuid, Notes, PhoneNumber and Email repeat on each line, so lines of one held
        /// order can disagree unless they are written together.
        /// </summary>
        public Nullable<System.Guid> CustomerUuid { get; set; }
        public string Notes { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public Nullable<decimal> InitialCondimentQuantity { get; set; }
    }
}
