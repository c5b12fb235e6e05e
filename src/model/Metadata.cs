/*
 * Simple record that pairs an integer Id with two strings, Meta and Data.
 */
namespace JalveNor.model
{
    public class Metadata
    {
        public int Id { get; set; }
        public string Meta { get; set; }
        public string Data { get; set; }

    }
}
