/*
 * A unit name with an IsDeleted flag and two collections of Products, matching the two ProductUnit
 * references that Products holds. Both collections start empty.
 */
using System.Collections.Generic;

namespace BriraDor
{
    public partial class ProductUnit
    {
        public ProductUnit()
        {
            this.Products = new HashSet<Products>();
            this.Products1 = new HashSet<Products>();
        }

        public int ProductUnitId { get; set; }
        public string Unit { get; set; }
        public bool IsDeleted { get; set; }

        public virtual ICollection<Products> Products { get; set; }
        public virtual ICollection<Products> Products1 { get; set; }
    }
}
