/*
 * Pairs a parent and a child product by plain int ids, with no references, and adds timestamps and
 * an IsDeleted flag.
 */
using System;

namespace BriraDor
{
    public partial class ProductsCondiment
    {
        public int ParentProduct { get; set; }
        public int ChildProduct { get; set; }
        public System.DateTime CreatedAt { get; set; }
        public Nullable<System.DateTime> UpdatedAt { get; set; }
        public bool IsDeleted { get; set; }
        public int Id { get; set; }
    }
}
