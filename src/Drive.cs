/*
 * Represents a storage part whose score comes from the file's performance value; capacity and disk
 * type are kept privately, and its gaming and workstation scores are that score times each weight.
 */
namespace ConsoleApplication2
{
    public class Drive : Part
    {
        int disk_type;
        int capacity;
        public Drive (int id, string name, double dollar_price, double euro_price, double score, int capacity, int disk_type, double gaming_weight, double workstation_weight)
        {
            this.id = id;
            this.name = name;
            this.dollar_price = dollar_price;
            this.euro_price = euro_price;
            this.score = score;
            this.capacity = capacity;
            this.disk_type = disk_type;
            this.setGamingScore(gaming_weight);
            this.setWorkstationScore(workstation_weight);
        }
    }
}
