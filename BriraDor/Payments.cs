/*
 * One payment line of an order, with an amount, an optional paid amount, card terminal details and
 * a link to its payment type.
 */
using System;

namespace BriraDor
{
    public class Payments
    {
        public int PaymentId { get; set; }
        public int OrderId { get; set; }
        public System.DateTime PaymentDateTime { get; set; }
        /// <summary>
        /// A byte, so assigning an int needs an explicit cast, which wraps above 255 unless
        /// checked.
        /// </summary>
        public byte LineNumber { get; set; }
        public byte PaymentTypeId { get; set; }
        public decimal Amount { get; set; }
        public Nullable<decimal> PaidAmount { get; set; }
        public string TerminalOperator { get; set; }
        public string TerminalText { get; set; }
        public string ReferenceNumber { get; set; }
        public string VoucherCode { get; set; }
        public string CardMaskedPan { get; set; }
        public string CardPaymentBrand { get; set; }
        public Nullable<System.DateTime> AdyenTimeStamp { get; set; }
        public string AdyenTransactionId { get; set; }
    
        public virtual PaymentTypes PaymentTypes { get; set; }
    }
}
