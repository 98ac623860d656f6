/*
 * One payment-type line of a cash settlement: its amount and transaction count, both nullable,
 * with the type copied as an id and a name.
 */
using System;

namespace BriraDor
{
    public class PaymentMethodTurnover
    {
        public int PaymentMethodTurnoverId { get; set; }
        public int CashSettlementId { get; set; }
        public byte PaymentTypeId { get; set; }
        public string PaymentType { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<int> NumberOfTransactions { get; set; }
    }
}
