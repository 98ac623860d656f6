/*
 * Gives one category a discount percent within a customer group, linking CustomerGroups and
 * Categories by their ids.
 */
namespace BriraDor
{
    public class CustomerGroupDetails
    {
        public int Id { get; set; }
        public int CustomerGroupId { get; set; }
        public int CategoryId { get; set; }
        public decimal DiscountPercent { get; set; }

        public virtual CustomerGroups CustomerGroups { get; set; }
        public virtual Categories Categories { get; set; }
    }
}
