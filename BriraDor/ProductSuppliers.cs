/*
 * Links one product to one supplier, both by id and through the Suppliers and Products references.
 */
namespace BriraDor
{
    public partial class ProductSuppliers
    {
        public int ProductSupplierId { get; set; }
        public int ProductId { get; set; }
        public int SupplierId { get; set; }

        public virtual Suppliers Suppliers { get; set; }
        public virtual Products Products { get; set; }
    }
}
