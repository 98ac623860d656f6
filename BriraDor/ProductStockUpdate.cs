/*
 * A stock quantity for a product with its creation time, linked through ProductId only.
 */
using System;

namespace BriraDor
{
    public partial class ProductStockUpdate
    {
        public int ProductStockUpdateId { get; set; }
        public int ProductId { get; set; }
        public decimal StockQuantity { get; set; }
        public System.DateTime CreateDateTime { get; set; }
    }
}
