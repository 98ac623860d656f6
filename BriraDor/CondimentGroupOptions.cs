/*
 * One option inside a condiment group, ordered by SortOrder, holding free text with a placeholder
 * or an optional product.
 */
using System;

namespace BriraDor
{
    public class CondimentGroupOptions
    {
        public int Id { get; set; }
        public int GroupId { get; set; }
        public string FreeText { get; set; }
        public string Placeholder { get; set; }
        /// <summary>
        /// ProductId is nullable, so an option need not point at any product.
        /// </summary>
        public Nullable<int> ProductId { get; set; }
        public int SortOrder { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<System.DateTime> CreatedAt { get; set; }
        public Nullable<System.DateTime> UpdatedAt { get; set; }

        public virtual CondimentGroups CondimentGroups { get; set; }
        public virtual Products Products { get; set; }
    }
}
