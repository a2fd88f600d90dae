/*
 * Models a power supply with a rated output and checks whether it can carry a requested draw.
 */
namespace ConsoleApplication2
{
    public class PowerSupply : Part
    {
        private int power;
        public PowerSupply(int id, string name, double dollar_price, double euro_price, int power, int score, double gaming_weight, double workstation_weight)
        {
            this.power = power;
            this.id = id;
            this.name = name;
            this.dollar_price = dollar_price;
            this.euro_price = euro_price;
            this.score = score;
            this.setGamingScore(gaming_weight);
            this.setWorkstationScore(workstation_weight);
        }

        /// <summary>
        /// These overrides compute the same weight times score as the base methods.
        /// </summary>
        protected override void setGamingScore(double weight = 0)
        {
            this.gaming_score = weight * this.score;
        }
        protected override void setWorkstationScore(double weight = 0)
        {
            this.workstation_score = weight * this.score;
        }
        /// <summary>
        /// The output must strictly exceed the request: 500 against 500 fails, while 550 against
        /// 500 passes.
        /// </summary>
        public bool enoughPower(int power)
        {
            return (this.power - power > 0);
        }
    }
}
