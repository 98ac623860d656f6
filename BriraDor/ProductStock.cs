/*
 * Stock level of a product. InStock is a decimal, so fractional and negative amounts fit.
 */
using System;

namespace BriraDor
{
    public partial class ProductStock
    {
        public int ProductStockId { get; set; }
        public int ProductId { get; set; }
        public decimal InStock { get; set; }
        public System.DateTime? UpdatedDateTime { get; set; }

        public virtual Products Products { get; set; }
    }
}
