/*
 * A lookup row for an event code that ties string BasicType and BasicId values to English and
 * Norwegian text.
 */
namespace BriraDor
{
    public class JournalEventCodes
    {
        public int EventCodeId { get; set; }
        public string BasicType { get; set; }
        public string BasicId { get; set; }
        public string PredefinedBasicId { get; set; }
        public string EnglishName { get; set; }
        public string NorwegianDescription { get; set; }
    }
}
