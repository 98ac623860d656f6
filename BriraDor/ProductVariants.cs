/*
 * Ties a product to a variant group and to one value of that group, both by id and through
 * references to all three.
 */
namespace BriraDor
{
    public partial class ProductVariants
    {
        public int ProductVariantId { get; set; }
        public int ProductId { get; set; }
        public int VariantGroupId { get; set; }
        public int VariantValueId { get; set; }

        public virtual VariantGroups VariantGroups { get; set; }
        public virtual VariantGroupValues VariantGroupValues { get; set; }
        public virtual Products Products { get; set; }
    }
}
