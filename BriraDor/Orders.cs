/*
 * The order header holds totals with and without VAT, discount, round-off, amount paid, VAT,
 * receipt data, return and sync fields, and the POS, user and customer behind it. Lines, extras
 * and fiscalization records hang off it as collections. OrderDetails, OrderMisc and
 * OrderInfrasecFiscalization rows each carry an OrderId and an Orders reference back, so both the
 * id and the reference describe one link and should agree.
 */
using System;
using System.Collections.Generic;

namespace BriraDor
{
    public class Orders
    {
        /// <summary>
        /// Starts all five child collections empty, so rows can be added at once without null
        /// checks.
        /// </summary>
        public Orders()
        {
            // OrderMisc, OrderDetails and OrderInfrasecFiscalization do not override equality, so
            // their sets hold each instance once but accept two equal-valued rows.
            this.OrderMisc = new HashSet<OrderMisc>();
            this.ProductSoldDetails = new HashSet<ProductSoldDetails>();
            this.OrderDetails = new HashSet<OrderDetails>();
            this.VoucherPrefill = new HashSet<VoucherPrefill>();
            this.OrderInfrasecFiscalization = new HashSet<OrderInfrasecFiscalization>();
        }
    
        public int OrderId { get; set; }
        public System.DateTime OrderDateTime { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public decimal TotalPriceInclVat { get; set; }
        public decimal TotalPriceExclVat { get; set; }
        public Nullable<decimal> TotalDiscount { get; set; }
        public Nullable<decimal> RoundOff { get; set; }
        public decimal TotalPay { get; set; }
        public decimal TotalVat { get; set; }
        public string Comments { get; set; }
        public int PosId { get; set; }
        public System.DateTime ReportingDate { get; set; }
        public bool IsReturn { get; set; }
        public string ReturnOrderNumber { get; set; }
        public string ReceiptNumber { get; set; }
        public int UserId { get; set; }
        public System.Guid OrderUuid { get; set; }
        /// <summary>
        /// ReceiptCopyCount is a nullable byte of up to 255, while its sync status is a plain byte
        /// that defaults to 0.
        /// </summary>
        public Nullable<byte> ReceiptCopyCount { get; set; }
        public byte ReceiptCopyCountSyncStatus { get; set; }
        public Nullable<float> AverageDiscountPercentage { get; set; }
        public Nullable<byte> FailSyncAttemptCount { get; set; }
        public bool IsSyncSuccess { get; set; }
        public Nullable<System.DateTime> SyncAttemptDate { get; set; }
        public Nullable<System.DateTime> ServerDateTime { get; set; }
        public bool IsTakeAway { get; set; }
        public string OrderReference { get; set; }
        public string ReceiptType { get; set; }
        public string ReceiptTypeValue { get; set; }
        public string ReturnPaymentDescription { get; set; }
        public string OrderHandlingReceiptNumber { get; set; }
        public string Signature { get; set; }
        public string CouponCode { get; set; }
        /// <summary>
        /// IsSale, IsGiftCardOrder and IsInvoicePaymentOrder are nullable, so each can be true,
        /// false or unset, and tests need ?? or a comparison with true.
        /// </summary>
        public Nullable<bool> IsSale { get; set; }
        public Nullable<bool> IsGiftCardOrder { get; set; }
        public Nullable<bool> IsInvoicePaymentOrder { get; set; }
    
        public virtual ICollection<OrderMisc> OrderMisc { get; set; }
        public virtual ICollection<ProductSoldDetails> ProductSoldDetails { get; set; }
        public virtual PosDetails PosDetails { get; set; }
        public virtual ICollection<OrderDetails> OrderDetails { get; set; }
        public virtual Users Users { get; set; }
        public virtual Customers Customers { get; set; }
        public virtual ICollection<VoucherPrefill> VoucherPrefill { get; set; }
        public virtual ICollection<OrderInfrasecFiscalization> OrderInfrasecFiscalization { get; set; }
    }
}
