/*
 * One time window of a price rule, given as a Day byte plus FromTime and ToTime; nothing here
 * checks that FromTime precedes ToTime.
 */
using System;

namespace BriraDor
{
    public partial class PriceRuleTimeTableDetails
    {
        public int Id { get; set; }
        public int PriceRuleId { get; set; }
        public byte Day { get; set; }
        public System.TimeSpan FromTime { get; set; }
        public System.TimeSpan ToTime { get; set; }

        public virtual PriceRules PriceRules { get; set; }
    }
}
