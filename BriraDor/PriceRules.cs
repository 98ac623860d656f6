/*
 * Describes a price rule: its name, active period, priority, quantity and discount values and
 * flags, plus collections of the products it covers and of its time windows.
 */
using System;
using System.Collections.Generic;

namespace BriraDor
{
    public partial class PriceRules
    {
        /// <summary>
        /// Both collections start as empty HashSets, so callers can add products and time windows
        /// without a null check.
        /// </summary>
        public PriceRules()
        {
            this.PriceRuleDetails = new HashSet<PriceRuleDetails>();
            this.PriceRuleTimeTableDetails = new HashSet<PriceRuleTimeTableDetails>();
        }

        public int PriceRuleId { get; set; }
        public string Name { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// StartAt and EndAt are not nullable and read DateTime.MinValue until set; nothing here
        /// orders them.
        /// </summary>
        public System.DateTime StartAt { get; set; }
        public System.DateTime EndAt { get; set; }
        public int Priority { get; set; }
        public decimal PurchaseQuantity { get; set; }
        public decimal DiscountQuantity { get; set; }
        public decimal DiscountPercent { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<System.DateTime> CreatedAt { get; set; }
        public Nullable<System.DateTime> UpdatedAt { get; set; }
        public bool IsTimeTable { get; set; }
        public bool MixProductInPriceRule { get; set; }
        /// <summary>
        /// DiscountType is a string that sits beside three decimal discount fields, and this class
        /// does not decide which of those fields applies.
        /// </summary>
        public string DiscountType { get; set; }
        public decimal DiscountAmount { get; set; }

        public virtual ICollection<PriceRuleDetails> PriceRuleDetails { get; set; }
        public virtual ICollection<PriceRuleTimeTableDetails> PriceRuleTimeTableDetails { get; set; }
    }
}
