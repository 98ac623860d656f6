/*
 * One product's special price within a campaign: VAT multiplier, VAT percent and prices with and
 * without VAT, plus a second, nullable set of rate and price fields next to IsTakeaway.
 */
using System;

namespace BriraDor
{
    public class CampaignDiscountDetails
    {
        public int Id { get; set; }
        public int CampaignDiscountId { get; set; }
        public int ProductId { get; set; }
        public decimal VatrateMultiplier { get; set; }
        public decimal VatratePercent { get; set; }
        public decimal SpecialProductPriceExclVat { get; set; }
        public decimal SpecialProductPriceInclVat { get; set; }
        public bool IsTakeaway { get; set; }
        /// <summary>
        /// Unlike the four non-nullable rate and price fields above, these may be null, so readers
        /// must check HasValue before using them.
        /// </summary>
        public Nullable<decimal> TakeawayVatrateMultiplier { get; set; }
        public Nullable<decimal> TakeawayVatratePercent { get; set; }
        public Nullable<decimal> SpecialTaProductPriceExclVat { get; set; }
        public Nullable<decimal> SpecialTaProductPriceInclVat { get; set; }

        public virtual CampaignDiscount CampaignDiscount { get; set; }
        public virtual Products Products { get; set; }
    }
}
