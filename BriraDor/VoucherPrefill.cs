/*
 * Records a voucher code prefilled with a value for an order and a customer, along with its
 * creation time and creator id.
 */
using System;

namespace BriraDor
{
    public class VoucherPrefill
    {
        public int VoucherPrefillId { get; set; }
        public int OrderId { get; set; }
        public int CustomerId { get; set; }
        public string VoucherCode { get; set; }
        public decimal PrefillValue { get; set; }
        public System.DateTime CreatedDateTime { get; set; }
        public int CreatedBy { get; set; }
    
        /// <summary>
        /// These navigation properties sit beside OrderId and CustomerId, and the class does not
        /// keep them matched.
        /// </summary>
        public virtual Customers Customers { get; set; }
        public virtual Orders Orders { get; set; }
    }
}
