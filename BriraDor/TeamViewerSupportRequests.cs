/*
 * A table row holding PosId and UserId, keyed by Id by convention.
 */
namespace BriraDor
{
    public class TeamViewerSupportRequests
    {
        public int Id { get; set; }
        public int PosId { get; set; }
        public int UserId { get; set; }
    }
}
