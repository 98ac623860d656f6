/*
 * Holds a customer's contact data, a required uuid, group membership, voucher value and expiry,
 * and invoice delivery settings. Like CashSettlement it keeps a local key plus a nullable server
 * id and the same sync bookkeeping fields, with server-side creation and update times beside local
 * ones. Voucher codes, orders and voucher prefill rows hang off it as collections.
 */
using System;
using System.Collections.Generic;

namespace BriraDor
{
    public class Customers
    {
        /// <summary>
        /// All three sets start empty so a new customer can take child rows at once;
        /// CustomerVoucherCodes overrides no Equals, so its set compares by reference.
        /// </summary>
        public Customers()
        {
            this.CustomerVoucherCodes = new HashSet<CustomerVoucherCodes>();
            this.Orders = new HashSet<Orders>();
            this.VoucherPrefill = new HashSet<VoucherPrefill>();
        }

        public int CustomerId { get; set; }
        public Nullable<int> ServerCustomerId { get; set; }
        public string CustomerName { get; set; }
        public string Address { get; set; }
        public string ZipCode { get; set; }
        public string Location { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Non-nullable here, while AdyenPaymentLink.CustomerUuid is nullable, so matching the two
        /// needs a HasValue check first.
        /// </summary>
        public System.Guid CustomerUuid { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<System.DateTime> CreatedDateTime { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedDateTime { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        /// <summary>
        /// A nullable byte, so at most 255 failed attempts can be counted.
        /// </summary>
        public Nullable<byte> FailSyncAttemptCount { get; set; }
        public bool IsSyncSuccess { get; set; }
        public Nullable<System.DateTime> SyncAttemptDate { get; set; }
        public Nullable<System.DateTime> ServerDateTime { get; set; }
        public string Comment { get; set; }
        public Nullable<int> CustomerGroupId { get; set; }
        public Nullable<decimal> VoucherValue { get; set; }
        public Nullable<System.DateTime> CreatedDateTimeServer { get; set; }
        public Nullable<System.DateTime> UpdatedDateTimeServer { get; set; }
        public bool IsSmartWaves { get; set; }
        public Nullable<System.DateTime> ExpiryDate { get; set; }
        public string InvoiceReference { get; set; }
        public string OrganizationNumber { get; set; }
        public string InvoiceDeliveryMethod { get; set; }
        public string InvoiceDeliveryEmail { get; set; }

        public virtual CustomerGroups CustomerGroups { get; set; }
        public virtual ICollection<CustomerVoucherCodes> CustomerVoucherCodes { get; set; }
        public virtual ICollection<Orders> Orders { get; set; }
        public virtual ICollection<VoucherPrefill> VoucherPrefill { get; set; }
    }
}
