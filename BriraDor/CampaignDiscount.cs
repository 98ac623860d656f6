/*
 * Describes a campaign with an optional date window, active and deleted flags and a priority, and
 * owns its per-product special prices and time-table entries as collections.
 */
using System;
using System.Collections.Generic;

namespace BriraDor
{
    public class CampaignDiscount
    {
        /// <summary>
        /// Both collections start empty, so callers can add at once without a null check;
        /// CampaignDiscountDetails overrides no Equals, so two instances with the same Id both stay
        /// in the set.
        /// </summary>
        public CampaignDiscount()
        {
            this.CampaignDiscountDetails = new HashSet<CampaignDiscountDetails>();
            this.CampaignDiscountTimeTableDetails = new HashSet<CampaignDiscountTimeTableDetails>();
        }

        public int CampaignDiscountId { get; set; }
        public string Name { get; set; }
        public string Comments { get; set; }
        public Nullable<System.DateTime> StartAt { get; set; }
        public Nullable<System.DateTime> EndAt { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<System.DateTime> CreatedAt { get; set; }
        public Nullable<System.DateTime> UpdatedAt { get; set; }
        public int Priority { get; set; }
        public bool ShowOriginalPriceOnReceipt { get; set; }

        public virtual ICollection<CampaignDiscountDetails> CampaignDiscountDetails { get; set; }
        public virtual ICollection<CampaignDiscountTimeTableDetails> CampaignDiscountTimeTableDetails { get; set; }
    }
}
