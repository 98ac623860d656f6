/*
 * A table row holding CouponId, keyed by Id by EF convention.
 */
namespace BriraDor
{
    public class CouponTimeTableDetails
    {
        public int Id { get; set; }
        public int CouponId { get; set; }
    }
}
