/*
 * Holds one coded counter of a cash settlement, with an optional count and an optional decimal
 * value.
 */
using System;

namespace BriraDor
{
    public class ZReportCounters
    {
        public int ZReportCounterId { get; set; }
        public int CashSettlementId { get; set; }
        public string CounterCode { get; set; }
        public Nullable<int> Counter { get; set; }
        public Nullable<decimal> Value { get; set; }
    }
}
