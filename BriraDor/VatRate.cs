/*
 * Holds a VAT rate's title, multiplier, percent and deleted flag, plus two separate collections of
 * products.
 */
using System.Collections.Generic;

namespace BriraDor
{
    public class VatRate
    {
        public VatRate()
        {
            this.Products = new HashSet<Products>();
            // Products and Products1 are distinct sets, and each starts empty.
            this.Products1 = new HashSet<Products>();
        }
    
        public int VatRateId { get; set; }
        public string VatRateTitle { get; set; }
        /// <summary>
        /// The multiplier and the percent are stored independently, and nothing here derives one
        /// from the other.
        /// </summary>
        public double VatRateMultiplier { get; set; }
        public double VatRatePercent { get; set; }
        public bool IsDeleted { get; set; }
    
        public virtual ICollection<Products> Products { get; set; }
        public virtual ICollection<Products> Products1 { get; set; }
    }
}
