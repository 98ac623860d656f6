/*
 * Holds a named variant group with its flags, the values that belong to it and the product
 * variants tied to it.
 */
using System.Collections.Generic;

namespace BriraDor
{
    public class VariantGroups
    {
        public VariantGroups()
        {
            // Both collections start as empty HashSets, so neither is null on a new group.
            this.ProductVariants = new HashSet<ProductVariants>();
            this.VariantGroupValues = new HashSet<VariantGroupValues>();
        }
    
        public int VariantGroupId { get; set; }
        public string VariantGroupName { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsActive { get; set; }
    
        public virtual ICollection<ProductVariants> ProductVariants { get; set; }
        public virtual ICollection<VariantGroupValues> VariantGroupValues { get; set; }
    }
}
