/*
 * Models a sized motherboard tied to one platform, exposing its RAM slot count and type for memory
 * checks.
 */
namespace ConsoleApplication2
{
    public class Motherboard : PartWithSize
    {
        public int ram_slots;
        public int ram_type;
        int platform;
        public Motherboard(int id, string name, int size, int ram_slots, int ram_type ,double dollar_price, double euro_price, double score, int platform_id, double gaming_weight, double workstation_weight)
        {
            this.id = id;
            this.name = name;
            this.size = size;
            this.ram_slots = ram_slots;
            this.ram_type = ram_type;
            this.dollar_price = dollar_price;
            this.euro_price = euro_price;
            this.score = score;
            this.platform = platform_id;
            this.setGamingScore(gaming_weight);
            this.setWorkstationScore(workstation_weight);
        }

        /// <summary>
        /// Only requirements[2] is read, and it is compared as a double with the platform id, so
        /// 3.0 matches platform 3.
        /// </summary>
        public override bool fitsRequirements(double[] requirements)
        {
            return (requirements[2] == this.platform);
        }
    }
}
