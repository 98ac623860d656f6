/*
 * Records one login by a user on a POS, with an optional logout time, an optional server-side id
 * and fields that track sync attempts. References to the PosDetails and Users rows sit next to the
 * plain PosId and UserId.
 */
using System;

namespace BriraDor
{
    public class LoginHistory
    {
        public long LoginHistoryId { get; set; }
        public Nullable<long> ServerLoginHistoryId { get; set; }
        public System.Guid LoginHistoryUuid { get; set; }
        public int UserId { get; set; }
        public int PosId { get; set; }
        public System.DateTime LoginDateTime { get; set; }
        public Nullable<System.DateTime> LogoutDateTime { get; set; }
        public Nullable<byte> FailSyncAttemptCount { get; set; }
        public bool IsSyncSuccess { get; set; }
        public Nullable<System.DateTime> SyncAttemptDate { get; set; }
        public Nullable<System.DateTime> ServerDateTime { get; set; }
    
        public virtual PosDetails PosDetails { get; set; }
        public virtual Users Users { get; set; }
    }
}
