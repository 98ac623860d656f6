/*
 * A named permission with an active flag.
 */
namespace BriraDor
{
    public class Permissions
    {
        public int PermissionId { get; set; }
        public string PermissionName { get; set; }
        public bool IsActive { get; set; }
    }
}
