/*
 * One product's special price under a coupon, shaped field for field like CampaignDiscountDetails
 * but keyed by CouponId.
 */
using System;

namespace BriraDor
{
    public class CouponProductDetails
    {
        public int Id { get; set; }
        public int CouponId { get; set; }
        public int ProductId { get; set; }
        public decimal VatrateMultiplier { get; set; }
        public decimal VatratePercent { get; set; }
        public decimal SpecialProductPriceExclVat { get; set; }
        public decimal SpecialProductPriceInclVat { get; set; }
        public bool IsTakeaway { get; set; }
        /// <summary>
        /// These four are nullable while the first set of rate and price fields is not, so read
        /// them through HasValue.
        /// </summary>
        public Nullable<decimal> TakeawayVatrateMultiplier { get; set; }
        public Nullable<decimal> TakeawayVatratePercent { get; set; }
        public Nullable<decimal> SpecialTaProductPriceExclVat { get; set; }
        public Nullable<decimal> SpecialTaProductPriceInclVat { get; set; }

        public virtual Coupon Coupon { get; set; }
        public virtual Products Products { get; set; }
    }
}
