/*
 * A table row keyed by UserGroupId, named explicitly in BriraDorContext.
 */
namespace BriraDor
{
    public class UserGroups
    {
        public int UserGroupId { get; set; }
    }
}
