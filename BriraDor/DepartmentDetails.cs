/*
 * A table row keyed by DepartmentId, which is named in BriraDorContext.
 */
namespace BriraDor
{
    public class DepartmentDetails
    {
        public int DepartmentId { get; set; }
    }
}
