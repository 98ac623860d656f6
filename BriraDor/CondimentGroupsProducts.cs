/*
 * A table row holding GroupId and ProductId, keyed by Id by convention.
 */
namespace BriraDor
{
    public class CondimentGroupsProducts
    {
        public int Id { get; set; }
        public int GroupId { get; set; }
        public int ProductId { get; set; }
    }
}
