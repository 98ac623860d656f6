/*
 * A lookup row that pairs a basic type code with English and Norwegian descriptions.
 */
namespace BriraDor
{
    public class JournalBasicTypes
    {
        public int BasicTypeId { get; set; }
        public string BasicType { get; set; }
        public string EnglishName { get; set; } 
        public string NorwegianDescription { get; set; }
    }
}
