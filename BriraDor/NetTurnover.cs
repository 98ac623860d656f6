/*
 * One VAT-rate line of a cash settlement, giving turnover and VAT, either of which may be null.
 */
using System;

namespace BriraDor
{
    public class NetTurnover
    {
        public int NetTurnoverId { get; set; }
        public int CashSettlementId { get; set; }
        public double VatRatePercent { get; set; }
        public string VatRateTitle { get; set; }
        public Nullable<decimal> Turnover { get; set; }
        public Nullable<decimal> Vat { get; set; }
    }
}
