/*
 * Links one PriceRules row to one Products row, both by id and by reference.
 */
namespace BriraDor
{
    public partial class PriceRuleDetails
    {
        public int Id { get; set; }
        public int PriceRuleId { get; set; }
        public int ProductId { get; set; }

        public virtual PriceRules PriceRules { get; set; }
        public virtual Products Products { get; set; }
    }
}
