/*
 * One journal entry written by a POS, with string ids for the event, the transaction and the
 * employee, plus fields that track sync attempts.
 */
using System;

namespace BriraDor
{
    public class JournalEvents
    {
        public long Id { get; set; }
        public string EventId { get; set; }
        public string EventType { get; set; }
        public string TransId { get; set; }
        public string EmpId { get; set; }
        public System.DateTime EventDate { get; set; }
        /// <summary>
        /// Date and time of day are kept apart, so a full timestamp is EventDate.Date plus
        /// EventTime.
        /// </summary>
        public System.TimeSpan EventTime { get; set; }
        public string EventText { get; set; }
        public int PosId { get; set; }
        public Nullable<byte> FailSyncAttemptCount { get; set; }
        public bool IsSyncSuccess { get; set; }
        public Nullable<System.DateTime> SyncAttemptDate { get; set; }
        public Nullable<System.DateTime> ServerDateTime { get; set; }
        public string PosObject { get; set; }
    }
}
