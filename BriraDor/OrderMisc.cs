/*
 * One typed extra amount attached to an order, with Type as a free string.
 */
using System;

namespace BriraDor
{
    public class OrderMisc
    {
        public int OrderMiscId { get; set; }
        public int OrderId { get; set; }
        public string Type { get; set; }
        public decimal Amount { get; set; }
    
        public virtual Orders Orders { get; set; }
    }
}
