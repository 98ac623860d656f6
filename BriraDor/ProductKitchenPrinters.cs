/*
 * Links a product to a kitchen printer by plain ids, with no references.
 */
namespace BriraDor
{
    public partial class ProductKitchenPrinters
    {
        public int ProductKitchenPrinterId { get; set; }
        public int ProductId { get; set; }
        public int KitchenPrinterId { get; set; }
    }
}
