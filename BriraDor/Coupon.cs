/*
 * A coupon found by Code, with an optional date window, active and deleted flags, priority, an
 * optional percent, and per-product special prices plus time-table entries.
 */
using System;
using System.Collections.Generic;

namespace BriraDor
{
    public class Coupon
    {
        /// <summary>
        /// Both collections start empty so entries can be added at once; CouponProductDetails
        /// overrides no Equals, so rows sharing an Id stay separate.
        /// </summary>
        public Coupon()
        {
            this.CouponTimeTableDetails = new HashSet<CouponTimeTableDetails>();
            this.CouponProductDetails = new HashSet<CouponProductDetails>();
        }

        public int CouponId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Comments { get; set; }
        public Nullable<System.DateTime> StartAt { get; set; }
        public Nullable<System.DateTime> EndAt { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<System.DateTime> CreatedAt { get; set; }
        public Nullable<System.DateTime> UpdatedAt { get; set; }
        public int Priority { get; set; }
        public bool IsShowOriginalPriceOnReceipt { get; set; }
        /// <summary>
        /// Nullable, so a null percent has to be told apart from zero.
        /// </summary>
        public Nullable<decimal> DiscountPercent { get; set; }

        public virtual ICollection<CouponTimeTableDetails> CouponTimeTableDetails { get; set; }
        public virtual ICollection<CouponProductDetails> CouponProductDetails { get; set; }
    }
}
