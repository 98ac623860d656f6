/*
 * Defines a payment type by byte id, with a display name, an image, and flags for default, active,
 * deleted and return use, plus the payments and quick payment types that use it.
 */
using System.Collections.Generic;

namespace BriraDor
{
    public class PaymentTypes
    {
        /// <summary>
        /// Starts both collections empty, so related rows can be added without null checks.
        /// </summary>
        public PaymentTypes()
        {
            this.Payments = new HashSet<Payments>();
            this.QuickPaymentTypes = new HashSet<QuickPaymentTypes>();
        }
    
        /// <summary>
        /// Byte key, so there can be at most 256 types; Payments.PaymentTypeId uses the same type.
        /// </summary>
        public byte PaymentTypeId { get; set; }
        public string PaymentType { get; set; }
        public string Comments { get; set; }
        public string PaymentMethodName { get; set; }
        public string PaymentMethodImage { get; set; }
        public bool IsDefaultPaymentMethod { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsReturnPaymentMethod { get; set; }
    
        public virtual ICollection<Payments> Payments { get; set; }
        public virtual ICollection<QuickPaymentTypes> QuickPaymentTypes { get; set; }
    }
}
