/*
 * Base for every part: it holds the id, name, two prices, a raw score, two weighted scores derived
 * from it and purchase and compatibility hooks, plus a size check for sized parts.
 */
using System;

namespace ConsoleApplication2
{
    public abstract class Part
    {
        public String name;
        public int id;
        public double dollar_price;
        public double euro_price;

        public double score;
        public double gaming_score;
        public double workstation_score;
        /// <summary>
        /// Weighted scores are stored once at construction; weight 0.3 and score 500 give 150.
        /// </summary>
        protected virtual void setGamingScore(double weight=0.0) { this.gaming_score = weight * this.score; }
        protected virtual void setWorkstationScore(double weight = 0.0) { this.workstation_score = weight * this.score; }
        public double getGamingScore() { return this.gaming_score; }
        public double getWorkstationScore() { return this.workstation_score; }
        /// <summary>
        /// Purchasable only with a strictly positive price in the chosen currency, where 1 means
        /// dollars and anything else means euros.
        /// </summary>
        public virtual bool canBePurchased(int currency)
        {
            if (currency == 1) return (this.dollar_price > 0);
            else return (this.euro_price > 0);
        }
        public virtual bool fitsRequirements(double[] requirements) { return true; }

        /// <summary>
        /// Two parts are equal when both id and name match, whatever their prices.
        /// </summary>
        public static bool operator ==(Part p1, Part p2)
        {
            if(p1.id ==p2.id && p1.name==p2.name) { return true; }
            return false;
        }

        public static bool operator !=(Part p1, Part p2)
        {
            return !(p1 == p2);
        }

        public override bool Equals(object Obj)
        {
            Part p = (Part)Obj;
            return (this.id == p.id && this.name == p.name);
        }
    }

    public class PartWithSize : Part
    {
        public int size;
        /// <summary>
        /// With only_this_size the size must match exactly; otherwise any size up to the limit
        /// passes, so size 2 passes a limit of 3.
        /// </summary>
        public bool isCorrectSize(int size, bool only_this_size = false)
        {
            if (only_this_size)
                return (this.size == size);
            return (this.size <= size);
        }
    }
}
