/*
 * Holds one user's turnover, VAT and transaction count within a cash settlement. All three totals
 * are nullable, so any of them may be unset.
 */
using System;

namespace BriraDor
{
    public class UserTurnover
    {
        public int UserTurnoverId { get; set; }
        public int CashSettlementId { get; set; }
        public int UserId { get; set; }
        public string Name { get; set; }
        public Nullable<decimal> Turnover { get; set; }
        public Nullable<decimal> Vat { get; set; }
        public Nullable<int> NumberOfTransactions { get; set; }
    }
}
