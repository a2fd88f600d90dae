using System;
using System.Collections.Generic;
using System.Linq;

namespace ConsoleApplication2
{
    /// <summary>
    /// Precomputes, for each currency, the purchasable parts and the compatibility maps, then
    /// brute-forces every combination within budget.
    /// </summary>
    public class PcBuilder
    {
        DataInitializer database;

        Dictionary<int, List<Graphic>> GraphicsForCPUDollar;
        Dictionary<int, List<Graphic>> GraphicsForCPUEuro;
        Dictionary<int, List<Motherboard>> MotherboardForCPUDollar;
        Dictionary<int, List<Motherboard>> MotherboardForCPUEuro;
        Dictionary<int, List<Memory>> RamForMoboDollar;
        Dictionary<int, List<Memory>> RamForMoboEuro;

        List<Graphic> GPUEuro;
        List<Graphic> GPUDollar;
        
        List<Processor> CPUDollar;
        List<Processor> CPUEuro;

        List<Motherboard> MoboDollar;
        List<Motherboard> MoboEuro;

        List<Drive> DriveDollar;
        List<Drive> DriveEuro;

        List<Memory> MemoryDollar;
        List<Memory> MemoryEuro;

        List<PowerSupply> PSUDollar;
        List<PowerSupply> PSUEuro;

        List<ComputerCase> CaseDollar;
        List<ComputerCase> CaseEuro;

        /// <summary>
        /// List of lists, each list indexed by size, contains all ComputerCases with that size.
        /// </summary>
        List<ComputerCase>[] CasesBySize;

        /// <summary>
        /// List of lists, each list indexed by size, contains all Graphics with that size or smaller.
        /// </summary>
        List<Graphic>[] GraphicsBySize;

        /// <summary>
        /// List of lists, each list indexed by size, contains all Mobos with that size or smaller.
        /// </summary>
        List<Motherboard>[] MobosBySize;

        //These lists hold the intersections of Cases, Graphics and Mobos, already taking into account both size and currency.
        List<List<ComputerCase>> CasesBySizeAndInCurrency = new List<List<ComputerCase>>(); 
        List<List<Graphic>> GraphicsBySizeAndInCurrency = new List<List<Graphic>>();
        List<List<Motherboard>> MobosBySizeAndInCurrency = new List<List<Motherboard>>();


        /// <summary>
        /// Initializes data for builder.
        /// </summary>
        /// <param name="db">Database containing lists of objects.</param>
        public PcBuilder(DataInitializer db)
        {
            this.database = db;

            // Three size classes, 1 to 3. chooseCorrectSize adds one to each index, so slot i
            // holds size i+1.
            this.CasesBySize = new List<ComputerCase>[3];
            this.GraphicsBySize = new List<Graphic>[3];
            this.MobosBySize = new List<Motherboard>[3];

            for (int i = 0; i < 3; i++)
            {
                // Cases must match the size class exactly, while GPUs and boards include anything
                // at that size or smaller.
                this.CasesBySize[i] = chooseCorrectSize(db.CasesBase, i,true);
                this.GraphicsBySize[i] = chooseCorrectSize(db.GraphicsBase, i,false);
                this.MobosBySize[i] = chooseCorrectSize(db.MotherboardsBase, i,false);
            }
            this.GraphicsForCPUDollar = new Dictionary<int, List<Graphic>>();
            this.GraphicsForCPUEuro = new Dictionary<int, List<Graphic>>();
            this.MotherboardForCPUDollar = new Dictionary<int, List<Motherboard>>();
            this.MotherboardForCPUEuro = new Dictionary<int, List<Motherboard>>();
            this.RamForMoboDollar = new Dictionary<int, List<Memory>>();
            this.RamForMoboEuro = new Dictionary<int, List<Memory>>();

            CPUDollar = canBeBought<Processor>(1, db.ProcessorsBase);
            CPUEuro = canBeBought<Processor>(2, db.ProcessorsBase);
            MoboDollar = canBeBought<Motherboard>(1, db.MotherboardsBase);
            MoboEuro = canBeBought<Motherboard>(2, db.MotherboardsBase);
            GPUDollar = canBeBought<Graphic>(1, db.GraphicsBase);
            GPUEuro = canBeBought<Graphic>(2, db.GraphicsBase);
            DriveDollar = canBeBought<Drive>(1, db.DrivesBase);
            DriveEuro = canBeBought<Drive>(2, db.DrivesBase);
            MemoryDollar = canBeBought<Memory>(1, db.MemoriesBase);
            MemoryEuro = canBeBought<Memory>(2, db.MemoriesBase);
            PSUDollar = canBeBought<PowerSupply>(1, db.SuppliesBase);
            PSUEuro = canBeBought<PowerSupply>(2, db.SuppliesBase);
            CaseDollar = canBeBought<ComputerCase>(1, db.CasesBase);
            CaseEuro = canBeBought<ComputerCase>(2, db.CasesBase);

            foreach (Processor cpu in CPUDollar)
            {
                // CPU entries must have unique ids because the maps are keyed by id. A later
                // duplicate overwrites an earlier one.
                double[] requirements = { cpu.score, cpu.igpu, cpu.platform};
                GraphicsForCPUDollar[cpu.id] = fitsRequirements(GPUDollar, requirements);
                MotherboardForCPUDollar[cpu.id] = fitsRequirements(MoboDollar, requirements);
            }
            foreach (Motherboard mobo in MoboDollar)
            {
                // The same requirements shape is used for every board, so board ids must also be
                // unique across MoboDollar.
                double[] requirements = { mobo.ram_type, mobo.ram_slots};
                RamForMoboDollar[mobo.id] = fitsRequirements(MemoryDollar, requirements);
            }

             foreach (Processor cpu in CPUEuro)
            {
                double[] requirements = { cpu.score, cpu.igpu, cpu.platform};
                GraphicsForCPUEuro[cpu.id] = fitsRequirements(GPUEuro, requirements);
                MotherboardForCPUEuro[cpu.id] = fitsRequirements(MoboEuro, requirements);
            }
            foreach (Motherboard mobo in MoboEuro)
            {
                double[] requirements = { mobo.ram_type, mobo.ram_slots};
                RamForMoboEuro[mobo.id] = fitsRequirements(MemoryEuro, requirements);
            }

            //Intersections of Cases, Graphics and Mobos with the correct size and currency, dollars first, euros later.
            for(int i = 0; i < 3; i++)
            {
                // Parts that are both purchasable in the currency and within the size limit.
                CasesBySizeAndInCurrency.Add(this.intersect(CaseDollar, CasesBySize[i]));
                GraphicsBySizeAndInCurrency.Add(this.intersect(GPUDollar, GraphicsBySize[i]));
                MobosBySizeAndInCurrency.Add(this.intersect(MoboDollar, MobosBySize[i]));
            }

            for(int i= 3; i < 6; i++)
            {
                CasesBySizeAndInCurrency.Add(this.intersect(CaseEuro, CasesBySize[i-3]));
                GraphicsBySizeAndInCurrency.Add(this.intersect(GPUEuro, GraphicsBySize[i-3]));
                MobosBySizeAndInCurrency.Add(this.intersect(MoboEuro, MobosBySize[i-3]));
            }

        }

        /// <summary>
        /// Searches all compatible combinations for the best scoring pc within budget, returns it as String in dollars.
        /// </summary>
        /// <param name="budget">Budget in dollars.</param>
        /// <returns>String containing the score, the total price and all the ids of the parts used.</returns>
        public String buildAPcInDollars(double budget, int type = 1, int size=3)
        {
            // Only slots 0–8 are written. Slot 9 always stays 0 and still appears in the output
            // string.
            double[] best = new double[10];
            // size must be 1–3. Any other value throws ArgumentOutOfRangeException.
            var Cases = CasesBySizeAndInCurrency[size - 1];
            var Graphics = GraphicsBySizeAndInCurrency[size - 1];
            var Mobos = MobosBySizeAndInCurrency[size - 1];
            
            foreach(Processor cpu in CPUDollar)
            {
                double budget1 = budget - cpu.dollar_price;
                // At least 100 must remain after the CPU, otherwise the CPU is skipped.
                if (budget1 <= 100) continue;
                foreach(Motherboard mobo in intersect(Mobos, MotherboardForCPUDollar[cpu.id])) //intersezione di Mobo e Mobo By Size
                {
                    double budget2 = budget1 - mobo.dollar_price;
                    // Each step rejects a combination that reaches zero or below, so the total
                    // cost always stays strictly below the budget.
                    if (budget2 <= 0) continue;
                    foreach(Graphic gpu in intersect(Graphics, GraphicsForCPUDollar[cpu.id])) //intersezione di Graphics e Graphics by size
                    {
                        double budget3 = budget2 - gpu.dollar_price;
                        if (budget3 <= 0) continue;
                        foreach (Memory ram in RamForMoboDollar[mobo.id])
                        {
                            double budget4 = budget3 - ram.dollar_price;
                            if (budget4 <= 0) continue;
                            foreach(Drive drive in DriveDollar)
                            {
                                double budget5 = budget4 - drive.dollar_price;
                                if (budget5 <= 0) continue;
                                foreach(PowerSupply psu in PSUDollar)
                                {
                                    double budget6 = budget5 - psu.dollar_price;
                                    if (budget6 <= 0) continue;
                                    // The PSU must exceed CPU plus GPU draw plus 50 W of headroom.
                                    if (!psu.enoughPower(cpu.power + gpu.power + 50)) continue;
                                    foreach (ComputerCase cpucase in Cases) //intersezione di ComputerCase e ComputerCase by size
                                    {
                                        double budget7 = budget6 - cpucase.dollar_price;
                                        if (budget7 <= 0) continue;
                                        // Both the GPU and the board must fit inside the case's
                                        // size.
                                        if (cpucase.size < gpu.size || cpucase.size < mobo.size) continue;

                                        double total_score;
                                        if (type == 1) total_score = cpu.gaming_score + gpu.gaming_score + mobo.gaming_score + cpucase.gaming_score + drive.gaming_score + ram.gaming_score + psu.gaming_score;
                                        else total_score = cpu.workstation_score + gpu.workstation_score + mobo.workstation_score + cpucase.workstation_score + drive.workstation_score + ram.workstation_score + psu.workstation_score;
                                        // Strictly greater, so among equal scores the first one
                                        // found wins. If nothing fits, the result is all zeros.
                                        if (total_score > best[0])
                                        {
                                            best[0] = total_score;
                                            // budget minus the remaining budget gives the total
                                            // price. Example: budget 1000 with 150 left gives 850.
                                            best[1] = budget - budget7;
                                            best[2] = cpu.id;
                                            best[3] = mobo.id;
                                            best[4] = gpu.id;
                                            best[5] = ram.id;
                                            best[6] = drive.id;
                                            best[7] = psu.id;
                                            best[8] = cpucase.id;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return arrayToString(best);
        }

        /// <summary>
        /// Searches all compatible combinations for the best scoring pc within budget, returns it as String in euros.
        /// </summary>
        /// <param name="budget">Budget in euros.</param>
        /// <returns>String containing the score, the total price and all the ids of the parts used.</returns>
        public String buildAPcInEuro(double budget, int type = 1, int size=3)
        {
            double[] best = new double[10];

            // size + 2 maps sizes 1–3 onto the euro slots 3–5.
            var Cases = CasesBySizeAndInCurrency[size + 2];
            var Graphics = GraphicsBySizeAndInCurrency[size + 2];
            var Mobos = MobosBySizeAndInCurrency[size + 2];


            foreach (Processor cpu in CPUEuro)
            {
                double budget1 = budget - cpu.euro_price;
                // The same 100 threshold is applied here, measured in euros.
                if (budget1 <= 100) continue;

                foreach (Motherboard mobo in intersect(Mobos, MotherboardForCPUEuro[cpu.id])) //intersezione di Mobo e Mobo By Size
                {
                    double budget2 = budget1 - mobo.euro_price;
                    if (budget2 <= 0) continue;
                    foreach (Graphic gpu in intersect(Graphics, GraphicsForCPUEuro[cpu.id])) //intersezione di Graphics e Graphics by size
                    {
                        double budget3 = budget2 - gpu.euro_price;
                        if (budget3 <= 0) continue;
                        foreach (Memory ram in RamForMoboEuro[mobo.id])
                        {
                            double budget4 = budget3 - ram.euro_price;
                            if (budget4 <= 0) continue;
                            foreach (Drive drive in DriveEuro)
                            {
                                double budget5 = budget4 - drive.euro_price;
                                if (budget5 <= 0) continue;
                                foreach (PowerSupply psu in PSUEuro)
                                {
                                    double budget6 = budget5 - psu.euro_price;
                                    if (budget6 <= 0) continue;
                                    if (!psu.enoughPower(cpu.power + gpu.power + 50)) continue;
                                    foreach (ComputerCase cpucase in Cases) //intersezione di ComputerCase e ComputerCase by size
                                    {
                                        double budget7 = budget6 - cpucase.euro_price;
                                        if (budget7 <= 0) continue;
                                        if (cpucase.size < gpu.size || cpucase.size < mobo.size) continue;

                                        double total_score;
                                        if (type == 1) total_score = cpu.gaming_score + gpu.gaming_score + mobo.gaming_score + cpucase.gaming_score + drive.gaming_score + ram.gaming_score + psu.gaming_score;
                                        else total_score = cpu.workstation_score + gpu.workstation_score + mobo.workstation_score + cpucase.workstation_score + drive.workstation_score + ram.workstation_score + psu.workstation_score;
                                        if (total_score > best[0])
                                        {
                                            best[0] = total_score;
                                            best[1] = budget - budget7;
                                            best[2] = cpu.id;
                                            best[3] = mobo.id;
                                            best[4] = gpu.id;
                                            best[5] = ram.id;
                                            best[6] = drive.id;
                                            best[7] = psu.id;
                                            best[8] = cpucase.id;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return arrayToString(best);
        }

        /// <summary>
        /// Converts an array of doubles to a comma separated string, using the invariant culture.
        /// </summary>
        /// <param name="array">Array of doubles.</param>
        /// <returns>String containing ids.</returns>
        private String arrayToString(double[] array)
        {
            // Output has ten values: score, price, cpu, mobo, gpu, ram, drive, psu, case, and a
            // trailing 0.
            string result = "";
            foreach (double i in array)
            {
                result += (i.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",");
            }
            // Drops the trailing comma. An empty array would throw here, but the callers always
            // pass ten values.
            result = result.Remove(result.Length - 1);
            return result;
        }

        /// <summary>
        /// Finds all parts of a certain list that can be bought in a certain currency.
        /// </summary>
        /// <typeparam name="T">Type of part.</typeparam>
        /// <param name="currency">Currency to use to purchase. 1 for dollars and 2 for euros.</param>
        /// <param name="partlist">List to check.</param>
        /// <returns>List of this type of part that be purchased.</returns>
        private List<T> canBeBought<T>(int currency, List<T> partlist) where T : Part
        {
            List<T> result = new List<T>();
            foreach (T item in partlist)
            {
                if (item.canBePurchased(currency))
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Finds all parts of a given list that fit some requirements.
        /// </summary>
        /// <typeparam name="T">Type of part.</typeparam>
        /// <param name="partlist">List to check.</param>
        /// <param name="requirements">Requirements to be tested.</param>
        /// <returns>List of this type of part that satisfies the requirements.</returns>
        private List<T> fitsRequirements<T>(List<T> partlist, double[] requirements) where T : Part
        {
            List<T> result = new List<T>();
            foreach (T item in partlist)
            {
                if (item.fitsRequirements(requirements))
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Compares two part lists and finds the elements that appear in both
        /// </summary>
        /// <typeparam name="T">Type of part.</typeparam>
        /// <param name="toCompare1">First list.</param>
        /// <param name="toCompare2">Second list.</param>
        /// <returns>List of elements that the two lists have in their intersection</returns>
        private List<T> intersect<T>(List<T> toCompare1, List<T> toCompare2) where T : Part
        {
            List<T> result = new List<T>();
            foreach (T first in toCompare1)
            {
                foreach (T second in toCompare2)
                {
                    if (first == second) //controlla che first e second siano lo stesso pezzo (stesso id e stesso nome)
                    {
                        result.Add(second);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Compares a part list and a size and finds the elements in the list that fit that size.
        /// </summary>
        /// <typeparam name="T">Type of part.</typeparam>
        /// <param name="partlist">List to choose from.</param>
        /// <param name="size">Size to compare.</param>
        /// <returns>List of elements that fit that size.</returns>
        private List<T> chooseCorrectSize<T>(List<T> partlist, int size,bool only_this_size=false) where T : PartWithSize
        {
            List<T> result = new List<T>();
            foreach (T item in partlist)
            {
                if (item.isCorrectSize(size + 1,only_this_size))
                {
                    result.Add(item);
                }
            }
            return result;
        }

    }

}
