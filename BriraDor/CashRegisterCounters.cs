/*
 * A named counter row, found by CounterCode, keeping an optional count, an optional decimal value
 * and who last updated it and when.
 */
using System;

namespace BriraDor
{
    public class CashRegisterCounters
    {
        public int CashRegisterCounterId { get; set; }
        public string CounterCode { get; set; }
        public Nullable<int> Counter { get; set; }
        public Nullable<decimal> Value { get; set; }
        public Nullable<System.DateTime> UpdatedDateTime { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
    }
}
