/*
 * One line of a completed order: product, quantity, unit and total prices with and without VAT,
 * VAT amounts, discounts, a combo parent link, a price rule and a coupon, linked to its Orders and
 * Products rows.
 */
using System;

namespace BriraDor
{
    public class OrderDetails
    {
        public int OrderDetailsId { get; set; }
        public int OrderId { get; set; }
        public int LineNumber { get; set; }
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public decimal Quantity { get; set; }
        public decimal ProductPriceInclVat { get; set; }
        public decimal ProductPriceExclVat { get; set; }
        public decimal TotalProductPriceInclVat { get; set; }
        public decimal TotalProductPriceExclVat { get; set; }
        /// <summary>
        /// A double next to decimal amounts, so combining them needs an explicit cast.
        /// </summary>
        public double VatRateMultiplier { get; set; }
        public Nullable<decimal> VatRatePercent { get; set; }
        public decimal TotalVatAmount { get; set; }
        public Nullable<float> DiscountPercentage { get; set; }
        public Nullable<decimal> ProductDiscount { get; set; }
        public Nullable<decimal> TotalProductDiscount { get; set; }
        public Nullable<decimal> PurchasePrice { get; set; }
        public decimal SubTotal { get; set; }
        public decimal VatAmount { get; set; }
        public bool IsCombo { get; set; }
        public Nullable<int> ComboParentProductId { get; set; }
        public bool ChildProductsOnReceipt { get; set; }
        /// <summary>
        /// Nullable here but a plain Guid on HoldOrders and ParkedOrders, so copying a held line in
        /// converts implicitly, while copying back needs a null check.
        /// </summary>
        public Nullable<System.Guid> CartIndexUuid { get; set; }
        public string WeightUnit { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Nullable bool, so it has three states: true, false or not set.
        /// </summary>
        public Nullable<bool> IsProductDefective { get; set; }
        public Nullable<int> PriceRuleId { get; set; }
        public string PriceRuleName { get; set; }
        public Nullable<decimal> HandlingDiscount { get; set; }
        public string CouponCode { get; set; }
    
        public virtual Orders Orders { get; set; }
        public virtual Products Products { get; set; }
    }
}
