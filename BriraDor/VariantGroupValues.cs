/*
 * Holds one value within a variant group, with the group's integer id, active and deleted flags,
 * and the product variants that use it.
 */
using System.Collections.Generic;

namespace BriraDor
{
    public class VariantGroupValues
    {
        public VariantGroupValues()
        {
            // The collection starts empty rather than null, so a new value can be enumerated at
            // once.
            this.ProductVariants = new HashSet<ProductVariants>();
        }
    
        public int VariantValueId { get; set; }
        public string VariantValue { get; set; }
        public int VariantGroupId { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
    
        public virtual ICollection<ProductVariants> ProductVariants { get; set; }
        public virtual VariantGroups VariantGroups { get; set; }
    }
}
