/*
 * One log entry with time, type, message and details; UserId and PosId are nullable, so an entry
 * may belong to no user or no point of sale.
 */
using System;

namespace BriraDor
{
    public class ApplicationLog
    {
        public int ApplicationLogId { get; set; }
        public System.DateTime LogDateTime { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> PosId { get; set; }
        public string LogType { get; set; }
        public string Message { get; set; }
        public string Details { get; set; }

        public virtual PosDetails PosDetails { get; set; }
        public virtual Users Users { get; set; }
    }
}
