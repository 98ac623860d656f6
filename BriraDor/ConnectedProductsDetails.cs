/*
 * Connects a product to another product, with per-unit, force, editable and deleted flags plus
 * audit times and user ids.
 */
using System;

namespace BriraDor
{
    public class ConnectedProductsDetails
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public int ConnectedProductId { get; set; }
        public bool IsPerUnit { get; set; }
        public bool IsForce { get; set; }
        public bool IsEditable { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<System.DateTime> CreatedAt { get; set; }
        public Nullable<System.DateTime> UpdatedAt { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<int> UpdatedBy { get; set; }

        /// <summary>
        /// Both navigation properties are of type Products; this class does not say which one
        /// matches ProductId and which ConnectedProductId.
        /// </summary>
        public virtual Products Products { get; set; }
        public virtual Products Products1 { get; set; }
    }
}
