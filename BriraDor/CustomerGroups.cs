/*
 * A named customer group with a default discount percent and flags, owning its per-category
 * discounts and its customers as collections.
 */
using System;
using System.Collections.Generic;

namespace BriraDor
{
    public class CustomerGroups
    {
        /// <summary>
        /// Both sets start empty; CustomerGroupDetails and Customers override no Equals, so entries
        /// compare by reference and two rows with the same id both stay.
        /// </summary>
        public CustomerGroups()
        {
            this.CustomerGroupDetails = new HashSet<CustomerGroupDetails>();
            this.Customers = new HashSet<Customers>();
        }

        public int CustomerGroupId { get; set; }
        public string Name { get; set; }
        public decimal DiscountPercent { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<System.DateTime> CreatedAt { get; set; }
        public Nullable<System.DateTime> UpdatedAt { get; set; }

        public virtual ICollection<CustomerGroupDetails> CustomerGroupDetails { get; set; }
        public virtual ICollection<Customers> Customers { get; set; }
    }
}
