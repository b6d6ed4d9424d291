/*
 * Holds one drug row: a numeric ID with its code, name, strength, AUSTR and barcode as text.
 */
namespace Agent.Models
{
    public class MasterDrug
    {
        public int ID { get; set; }
        public string DrugCode { get; set; }
        public string DrugName { get; set; }
        public string Strength { get; set; }
        public string AUSTR { get; set; }
        public string Barcode { get; set; }
    }
}
