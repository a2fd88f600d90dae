/*
 * Models a memory kit with a type, a stick count and a capacity, and decides whether it suits a
 * motherboard.
 */
using System;

namespace ConsoleApplication2
{
    public class Memory : Part
    {
        int ram_type;
        int sticks;
        int capacity;

        public Memory(int id, string name,int ram_type,double dollar_price, double euro_price, int sticks, int capacity, double score, double gaming_weight, double workstation_weight)
        {
            this.id = id;
            this.name = name;
            this.dollar_price = dollar_price;
            this.euro_price = euro_price;
            this.sticks = sticks;
            this.capacity = capacity;
            this.score = score;
            this.ram_type = ram_type;
            this.setGamingScore(gaming_weight);
            this.setWorkstationScore(workstation_weight);
        }

        /// <summary>
        /// requirements[0] is the board's RAM type and requirements[1] its slot count, both
        /// truncated to int; a 4-stick kit fits a 4-slot board of the same type but not a 2-slot
        /// one.
        /// </summary>
        public override bool fitsRequirements(double[] requirements)
        {
            int motherboard_ram_type = (int)requirements[0];
            int motherboard_ram_slots = (int)requirements[1];
            return (this.ram_type == motherboard_ram_type && this.sticks <= motherboard_ram_slots);
        }
    }
}
