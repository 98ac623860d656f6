/*
 * A string-keyed row that holds one logo option value.
 */
namespace BriraDor
{
    public class LogoOption
    {
        public string LogoOptionId { get; set; }
        public string LogoOption1 { get; set; }
    }
}
