/*
 * Links a parent product to one child product with a quantity and the child's VAT figures.
 */
using System;

namespace BriraDor
{
    public class ComboProducts
    {
        public int ComboProductId { get; set; }
        public int ParentProductId { get; set; }
        public int ChildProductId { get; set; }
        public string ChildProductName { get; set; }
        public decimal Quantity { get; set; }
        /// <summary>
        /// Only VatRateMultiplier is non-nullable; the percent and take-away figures may be null,
        /// and all are double rather than decimal.
        /// </summary>
        public double VatRateMultiplier { get; set; }
        public Nullable<double> VatRatePercent { get; set; }
        public Nullable<double> TakeAwayVatRateMultiplier { get; set; }
        public Nullable<double> TakeAwayVatRatePercent { get; set; }

        public virtual Products Products { get; set; }
    }
}
