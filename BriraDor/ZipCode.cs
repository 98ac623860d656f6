/*
 * Maps a zip code string to a city name under an integer id.
 */
namespace BriraDor
{
    public class ZipCode
    {
        public int Id { get; set; }
        public string ZipCode1 { get; set; }
        public string City { get; set; }
    }
}
