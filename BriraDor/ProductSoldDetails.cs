/*
 * Records a product's last sale: its time, quantity and order. Products holds this as a single
 * reference, not a collection.
 */
using System;

namespace BriraDor
{
    public partial class ProductSoldDetails
    {
        public int ProductId { get; set; }
        public System.DateTime LastSold { get; set; }
        public decimal LastSoldQuanity { get; set; }
        public int LastSoldOrderId { get; set; }

        public virtual Orders Orders { get; set; }
        public virtual Products Products { get; set; }
    }
}
