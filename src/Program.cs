using System;
using System.Globalization;
using System.IO;

namespace ConsoleApplication2
{
    /// <summary>
    /// Loads the catalogs from data/ beside the executable and prints the best build for a budget.
    /// Arguments: BUDGET CURRENCY [TYPE] [SIZE]; currency 1 dollars, 2 euros; type 1 gaming,
    /// 2 workstation; size 1 to 3.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// One weight per part kind: 0 CPU, 1 motherboard, 2 GPU, 3 memory, 4 drive, 5 case, 6 PSU.
        /// </summary>
        static readonly double[] GamingWeights = { 0.25, 0.1, 0.4, 0.1, 0.05, 0.05, 0.05 };
        static readonly double[] WorkstationWeights = { 0.45, 0.1, 0.1, 0.15, 0.1, 0.05, 0.05 };

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: ConsoleApplication2.exe BUDGET CURRENCY(1 dollars, 2 euros) [TYPE(1 gaming, 2 workstation)] [SIZE(1-3)]");
                return;
            }
            double budget = Double.Parse(args[0], CultureInfo.InvariantCulture);
            int currency = Int32.Parse(args[1]);
            int type = (args.Length > 2) ? Int32.Parse(args[2]) : 1;
            int size = (args.Length > 3) ? Int32.Parse(args[3]) : 3;

            // Same order as DataInitializer reads them.
            String[] catalogs = { "cpus", "motherboards", "gpus", "memory", "drives", "psus", "cases", "platforms" };
            String[] paths = new String[catalogs.Length];
            for (int i = 0; i < catalogs.Length; i++)
            {
                paths[i] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", catalogs[i] + ".json");
            }
            PcBuilder builder = new PcBuilder(new DataInitializer(paths, GamingWeights, WorkstationWeights));
            if (currency == 1) Console.WriteLine(builder.buildAPcInDollars(budget, type, size));
            else Console.WriteLine(builder.buildAPcInEuro(budget, type, size));
        }
    }
}
