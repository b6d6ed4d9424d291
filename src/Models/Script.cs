/*
 * Carries the two keys, AUSTR and barcode, that a drug lookup searches by.
 */
namespace Agent.Models
{
    public class Script
    {
        public string AUSTR { get; set; }
        public string Barcode { get; set; }
    }
}
