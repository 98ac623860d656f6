/*
 * Describes one POS terminal with its name, number, department, unique key, design, currency and
 * flags, and owns the rows tied to it, such as login history, orders and cash settlements, as
 * collections.
 */
using System.Collections.Generic;

namespace BriraDor
{
    public class PosDetails
    {
        /// <summary>
        /// Starts all seven collections empty, so related rows can be added without null checks.
        /// </summary>
        public PosDetails()
        {
            this.ApplicationLog = new HashSet<ApplicationLog>();
            this.AppVersionInfo = new HashSet<AppVersionInfo>();
            this.LoginHistory = new HashSet<LoginHistory>();
            this.TeamViewerSupportRequests = new HashSet<TeamViewerSupportRequests>();
            this.Orders = new HashSet<Orders>();
            this.CashSettlement = new HashSet<CashSettlement>();
            this.PosSettings = new HashSet<PosSettings>();
        }
    
        public int PosId { get; set; }
        public string PosName { get; set; }
        public string PosNumber { get; set; }
        /// <summary>
        /// DepartmentId is a non-nullable int, so every POS names a department, 0 if never set.
        /// </summary>
        public int DepartmentId { get; set; }
        public string UniqueKey { get; set; }
        public string Comments { get; set; }
        public string PosDesign { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public bool GiftСardIsGlobal { get; set; }
        public bool IsVippsOrderGenerator { get; set; }
        public string Currency { get; set; }
    
        public virtual ICollection<ApplicationLog> ApplicationLog { get; set; }
        public virtual ICollection<AppVersionInfo> AppVersionInfo { get; set; }
        public virtual ICollection<LoginHistory> LoginHistory { get; set; }
        public virtual ICollection<TeamViewerSupportRequests> TeamViewerSupportRequests { get; set; }
        /// <summary>
        /// Orders and LoginHistory rows hold PosId and a PosDetails reference back, so both sides
        /// describe the same link.
        /// </summary>
        public virtual ICollection<Orders> Orders { get; set; }
        public virtual ICollection<CashSettlement> CashSettlement { get; set; }
        /// <summary>
        /// A single reference, not a collection, so each POS points to one department.
        /// </summary>
        public virtual DepartmentDetails DepartmentDetails { get; set; }
        public virtual ICollection<PosSettings> PosSettings { get; set; }
    }
}
