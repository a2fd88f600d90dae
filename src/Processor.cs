using System;

namespace ConsoleApplication2
{
    /// <summary>
    /// CPU entry. The score is the average benchmark, which Graphic compares with its cpu_average.
    /// igpu is the id of the GPU entry that stands for this CPU's integrated graphics.
    /// </summary>
    public class Processor : Part
    {
        private double single;
        private double multi;
        private double oc;
        public int platform;
        public int power;
        public int igpu;
        public Processor(int id, String name, double dollar_price, double euro_price, int platform_id, double single, double multi, double average, int power, double gaming_weight, double workstation_weight, int iGPU, double oc)
        {
            this.id = id;
            this.name = name;
            this.dollar_price = dollar_price;
            this.euro_price = euro_price;
            this.platform = platform_id;
            this.single = single;
            this.multi = multi;
            this.score = average;
            this.power = power;
            this.igpu = iGPU;
            this.oc = oc;
            this.setGamingScore(gaming_weight);
            this.setWorkstationScore(workstation_weight);
        }
    }
}
