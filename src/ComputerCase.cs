/*
 * Builds a sized case part from already-parsed values, storing its score and deriving gaming and
 * workstation scores by multiplying that score by the two supplied weights.
 */
namespace ConsoleApplication2
{
    public class ComputerCase : PartWithSize
    {
        public ComputerCase(int id, string name, double dollar_price, double euro_price, int size, double score,double gaming_weight, double workstation_weight)
        {
            this.id = id;
            this.name = name;
            this.dollar_price = dollar_price;
            this.euro_price = euro_price;
            this.size = size;
            this.score = score;
            this.setGamingScore(gaming_weight);
            this.setWorkstationScore(workstation_weight);
        }
    }
}
