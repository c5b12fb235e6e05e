/*
 * Records which user performed an operation, stored as text, and when.
 */
namespace JalveNor.model
{
    public class Weblog : CALDEVIAEntity
    {
        // Related objects
        public virtual User Usuario { get; set; }

        public DateTime Momento { get; set; }

        public string Operacao { get; set; }
    }
}
