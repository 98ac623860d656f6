/*
 * Links one product to one printer, both by id and through the Printers and Products references.
 */
namespace BriraDor
{
    public partial class ProductPrinters
    {
        public int ProductPrinterId { get; set; }
        public int ProductId { get; set; }
        public int PrinterId { get; set; }

        public virtual Printers Printers { get; set; }
        public virtual Products Products { get; set; }
    }
}
