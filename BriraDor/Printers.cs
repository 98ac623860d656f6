/*
 * A printer with a name, IP and port, plus the product links that use it; the constructor starts
 * that collection empty.
 */
using System.Collections.Generic;

namespace BriraDor
{
    public partial class Printers
    {
        public Printers()
        {
            this.ProductPrinters = new HashSet<ProductPrinters>();
        }

        public int PrinterId { get; set; }
        public string PrinterName { get; set; }
        public string IP { get; set; }
        public int Port { get; set; }
        public virtual ICollection<ProductPrinters> ProductPrinters { get; set; }
    }
}
