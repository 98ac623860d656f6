/*
 * Holds a user's account, contact and login data, along with the records tied to that user.
 * Related data is reached in two ways: plain integer ids such as DepartmentId and UserGroupId, and
 * virtual navigation properties that hold the linked objects or collections. Nothing in the class
 * keeps an id in step with its matching object, so setting one leaves the other unchanged.
 */
using System.Collections.Generic;

namespace BriraDor
{
    public class Users
    {
        /// <summary>
        /// Every collection starts as an empty HashSet. A new user can therefore be enumerated or
        /// added to without a null check.
        /// </summary>
        public Users()
        {
            this.ApplicationLog = new HashSet<ApplicationLog>();
            this.CashTransactions = new HashSet<CashTransactions>();
            this.LoginHistory = new HashSet<LoginHistory>();
            this.Orders = new HashSet<Orders>();
            this.TeamViewerSupportRequests = new HashSet<TeamViewerSupportRequests>();
            this.TempCashTransactions = new HashSet<TempCashTransactions>();
            this.CashSettlement = new HashSet<CashSettlement>();
        }
    
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string NameOnReceipt { get; set; }
        public int DepartmentId { get; set; }
        public int UserGroupId { get; set; }
        public string SSN { get; set; }
        public string AccountNumber { get; set; }
        public string PinCode { get; set; }
        public string CardNumber { get; set; }
        public string Position { get; set; }
        public string Address { get; set; }
        public string ZipCode { get; set; }
        public string Location { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public string Url { get; set; }
        public string Comment { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// IsActive and IsDeleted are independent flags, and the class allows any combination of
        /// the two.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string UserImage { get; set; }
    
        public virtual ICollection<ApplicationLog> ApplicationLog { get; set; }
        public virtual ICollection<CashTransactions> CashTransactions { get; set; }
        public virtual ICollection<LoginHistory> LoginHistory { get; set; }
        public virtual ICollection<Orders> Orders { get; set; }
        public virtual ICollection<TeamViewerSupportRequests> TeamViewerSupportRequests { get; set; }
        public virtual ICollection<TempCashTransactions> TempCashTransactions { get; set; }
        public virtual UserGroups UserGroups { get; set; }
        public virtual ICollection<CashSettlement> CashSettlement { get; set; }
        public virtual DepartmentDetails DepartmentDetails { get; set; }
    }
}
