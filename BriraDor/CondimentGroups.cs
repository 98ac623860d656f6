/*
 * Defines a condiment group with sort order, type, display type and selection limits, and owns its
 * options and product links as collections.
 */
using System;
using System.Collections.Generic;

namespace BriraDor
{
    public class CondimentGroups
    {
        /// <summary>
        /// Both sets start empty; CondimentGroupOptions overrides no Equals, so options are kept by
        /// reference even when two share an Id.
        /// </summary>
        public CondimentGroups()
        {
            this.CondimentGroupOptions = new HashSet<CondimentGroupOptions>();
            this.CondimentGroupsProducts = new HashSet<CondimentGroupsProducts>();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int SortOrder { get; set; }
        public string GroupType { get; set; }
        /// <summary>
        /// IsRequired, MinSelect, MaxSelect and IsQuantityAllowed are nullable, so null must be
        /// handled apart from false or zero.
        /// </summary>
        public Nullable<bool> IsRequired { get; set; }
        public Nullable<int> MinSelect { get; set; }
        public Nullable<int> MaxSelect { get; set; }
        public string ProductsDisplayType { get; set; }
        public Nullable<bool> IsQuantityAllowed { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<System.DateTime> CreatedAt { get; set; }
        public Nullable<System.DateTime> UpdatedAt { get; set; }

        public virtual ICollection<CondimentGroupOptions> CondimentGroupOptions { get; set; }
        public virtual ICollection<CondimentGroupsProducts> CondimentGroupsProducts { get; set; }
    }
}
