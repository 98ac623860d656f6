/*
 * A product category with name, optional parent, sort order, image and flags, holding its
 * products, customer group discounts and settlement report rows as collections.
 */
using System;
using System.Collections.Generic;

namespace BriraDor
{
    public class Categories
    {
        /// <summary>
        /// All four collections start as empty sets, so code can add to or loop over them without a
        /// null check.
        /// </summary>
        public Categories()
        {
            this.CategoryTurnover = new HashSet<CategoryTurnover>();
            this.CategoryWiseProductSales = new HashSet<CategoryWiseProductSales>();
            this.CustomerGroupDetails = new HashSet<CustomerGroupDetails>();
            this.Products = new HashSet<Products>();
        }

        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        /// <summary>
        /// ParentCategoryId is nullable and there is no parent navigation property, so walking up
        /// the tree means looking the parent up by id.
        /// </summary>
        public Nullable<int> ParentCategoryId { get; set; }
        public Nullable<short> SortOrder { get; set; }
        public string CategoryImage { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsDiscountNotAllowed { get; set; }

        public virtual ICollection<CategoryTurnover> CategoryTurnover { get; set; }
        public virtual ICollection<CategoryWiseProductSales> CategoryWiseProductSales { get; set; }
        public virtual ICollection<CustomerGroupDetails> CustomerGroupDetails { get; set; }
        public virtual ICollection<Products> Products { get; set; }
    }
}
