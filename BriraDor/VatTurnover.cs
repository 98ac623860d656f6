/*
 * Holds turnover, VAT and transaction count for one VAT rate within a cash settlement. The rate's
 * percent and title are kept as plain values, with no link to a VatRate object.
 */
using System;

namespace BriraDor
{
    public class VatTurnover
    {
        public int VatTurnoverId { get; set; }
        public int CashSettlementId { get; set; }
        public double VatRatePercent { get; set; }
        public string VatRateTitle { get; set; }
        public Nullable<decimal> Turnover { get; set; }
        public Nullable<decimal> Vat { get; set; }
        public Nullable<int> NumberOfTransactions { get; set; }
    }
}
