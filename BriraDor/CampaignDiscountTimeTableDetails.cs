/*
 * A table row keyed by Id, following EF's naming convention.
 */
namespace BriraDor
{
    public class CampaignDiscountTimeTableDetails
    {
        public int Id { get; set; }
        public int CampaignDiscountId { get; set; }
    }
}
