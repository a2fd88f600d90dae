/*
 * Models a graphics card with a size, a power draw and a minimum CPU average it needs, and answers
 * compatibility and purchase questions for a given processor.
 */
using System;

namespace ConsoleApplication2
{
    public class Graphic : PartWithSize
    {
        private double cpu_average;
        public int power;
        public Graphic(int id, String name, int size, double dollar_price, double euro_price, double cpu_average, double score, int power, double gaming_weight, double workstation_weight)
        {
            this.id = id;
            this.name = name;
            this.size = size;
            this.dollar_price = dollar_price;
            this.euro_price = euro_price;
            this.cpu_average = cpu_average;
            this.score = score;
            this.power = power;
            this.setGamingScore(gaming_weight);
            this.setWorkstationScore(workstation_weight);
        }

        /// <summary>
        /// requirements[0] is the CPU performance and requirements[1] an integrated-graphics id,
        /// and a matching id returns true before any price check. Otherwise a card priced zero in
        /// both currencies is rejected. Any other card passes only if it needs no more than the CPU
        /// offers, e.g. cpu_average 8000 against 9000 passes.
        /// </summary>
        public override bool fitsRequirements(double[] requirements)
        {
            double cpu_performance = requirements[0];
            if (requirements[1] == this.id) { return true; }
            if (this.dollar_price == 0 && this.euro_price == 0) { return false; }
            return (this.cpu_average <= cpu_performance);
        }

        public bool canBeUsedWithACPU(int cpu_igpu, double cpu_performance)
        {
            if (cpu_igpu == id) { return true; }
            return (this.cpu_average <= cpu_performance);
        }

        /// <summary>
        /// Unlike the base rule, a zero price counts as purchasable; currency 1 checks dollars and
        /// any other value checks euros.
        /// </summary>
        public override bool canBePurchased(int currency)
        {
            if (currency == 1) { return (this.dollar_price >= 0); }
            else { return (this.euro_price >= 0); }
        }

        /// <summary>
        /// Combines the purchase, CPU and size checks, with an integrated-graphics id match winning
        /// first in either currency.
        /// </summary>
        public bool canBePurchased(int currency,int cpu_igpu, double cpu_performance,int size)
        {
            if (currency == 1)
            {
                if (cpu_igpu == id) { return true; }
                return (this.dollar_price >= 0 && this.cpu_average <= cpu_performance && this.size <= size);
            } else
            {
                if (cpu_igpu == id) { return true; }
                return (this.euro_price >= 0 && this.cpu_average <= cpu_performance && this.size <= size);
            }
        }
    }
}
