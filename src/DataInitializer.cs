/*
 * Loads the part catalogue from eight JSON files into typed lists, one per part kind. Each file is
 * read whole and deserialized into raw record classes whose prices and some scores are strings.
 * Those strings are parsed with the invariant culture before each domain part is built with its
 * category's gaming and workstation weight. A record whose parse throws FormatException is dropped
 * and the loop moves on, while platforms are deserialized straight into their final type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ConsoleApplication2
{
    public class DataInitializer
    {
        public List<Processor> ProcessorsBase;
        public List<Motherboard> MotherboardsBase;
        public List<Drive> DrivesBase;
        public List<PowerSupply> SuppliesBase;
        public List<Platform> PlatformsBase;
        public List<ComputerCase> CasesBase;
        public List<Graphic> GraphicsBase;
        public List<Memory> MemoriesBase;

        /// <summary>
        /// paths needs at least eight entries and both weight arrays at least seven, or an
        /// IndexOutOfRangeException is thrown. Path indexes are 0 CPUs, 1 motherboards, 2 GPUs, 3
        /// memory, 4 drives, 5 PSUs, 6 cases and 7 platforms. Weight indexes are 0 CPU, 1
        /// motherboard, 2 GPU, 3 memory, 4 drive, 5 case and 6 PSU.
        /// </summary>
        public DataInitializer(String[] paths, double[] gaming_weights, double[] workstation_weights)
        {
            // PlatformsBase is not created here because the deserialized platform list replaces it
            // wholesale at the end.
            SuppliesBase = new List<PowerSupply>();
            ProcessorsBase = new List<Processor>();
            MotherboardsBase = new List<Motherboard>();
            CasesBase = new List<ComputerCase>();
            MemoriesBase = new List<Memory>();
            DrivesBase = new List<Drive>();
            GraphicsBase = new List<Graphic>();

            // PSUs are loaded first even though their path sits at index 5, and the one serializer
            // instance is reused for every file.
            var text = System.IO.File.ReadAllText(paths[5]);
            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            var PSUS = serializer.Deserialize<List<RootPSU>>(text);
            foreach (var psu in PSUS)
            {
                try
                {
                    // Both prices must parse, so a price such as n/a throws FormatException and
                    // drops the whole PSU record, losing it in both currencies; only
                    // FormatException is caught, and any other exception leaves the constructor.
                    double dollar = Double.Parse(psu.dollar_price, System.Globalization.CultureInfo.InvariantCulture);
                    double euro = Double.Parse(psu.euro_price, System.Globalization.CultureInfo.InvariantCulture);
                    // Power and performance already arrive as integers, so only the prices need
                    // parsing, and performance becomes the PSU's score.
                    PowerSupply supply = new PowerSupply(psu.id, psu.name, dollar, euro, psu.power, psu.performance, gaming_weights[6], workstation_weights[6]);
                    SuppliesBase.Add(supply);
                }
                catch (FormatException) { continue; }
            }
            // The printed count is the number of records kept after skipping, not the number in
            // the file.
            Console.WriteLine("PSUs: " + SuppliesBase.Count);
            text = System.IO.File.ReadAllText(paths[0]);

            var CPUS = serializer.Deserialize<List<RootCPU>>(text);
            foreach (var cpu in CPUS)
            {
                try
                {
                    double dollar = Double.Parse(cpu.dollar_price, System.Globalization.CultureInfo.InvariantCulture);
                    double euro = Double.Parse(cpu.euro_price, System.Globalization.CultureInfo.InvariantCulture);
                    // Single, multi and average are text in the CPU file and are parsed the same
                    // way, so any one failing drops the processor.
                    double single = Double.Parse(cpu.single, System.Globalization.CultureInfo.InvariantCulture);
                    double multi = Double.Parse(cpu.multi, System.Globalization.CultureInfo.InvariantCulture);
                    double average = Double.Parse(cpu.average, System.Globalization.CultureInfo.InvariantCulture);
                    double oc = Double.Parse(cpu.OC, System.Globalization.CultureInfo.InvariantCulture);
                    Processor processor = new Processor(cpu.id, cpu.name, dollar, euro, cpu.platform_id, single, multi,
                        average, cpu.power, gaming_weights[0], workstation_weights[0],cpu.iGPU, oc);
                    ProcessorsBase.Add(processor);
                }
                catch (FormatException) { continue; }
            }
            Console.WriteLine("CPUS: " + ProcessorsBase.Count);
            text = System.IO.File.ReadAllText(paths[2]);

            var GPUS = serializer.Deserialize<List<RootGPU>>(text);
            foreach (var gpu in GPUS)
            {
                try
                {
                    double dollar = Double.Parse(gpu.dollar_price, System.Globalization.CultureInfo.InvariantCulture);
                    double euro = Double.Parse(gpu.euro_price, System.Globalization.CultureInfo.InvariantCulture);
                    double performance = Double.Parse(gpu.performance, System.Globalization.CultureInfo.InvariantCulture);
                    double cpu_average = Double.Parse(gpu.cpu_average, System.Globalization.CultureInfo.InvariantCulture);
                    // The argument order differs from the record: size comes before the prices,
                    // the parsed performance becomes the card's score, and cpu_average is kept for
                    // Graphic's CPU compatibility checks.
                    Graphic graphic = new Graphic(gpu.id, gpu.name, gpu.size, dollar, euro, cpu_average, performance, gpu.power, gaming_weights[2], workstation_weights[2]);
                    GraphicsBase.Add(graphic);
                }
                catch (FormatException) { continue; }
            }
            Console.WriteLine("GPUS: " + GraphicsBase.Count);
            text = System.IO.File.ReadAllText(paths[1]);

                var MOBOS = serializer.Deserialize<List<RootMOBO>>(text);
            foreach (var mobo in MOBOS)
            {
                try
                {
                    double dollar = Double.Parse(mobo.dollar_price, System.Globalization.CultureInfo.InvariantCulture);
                    double euro = Double.Parse(mobo.euro_price, System.Globalization.CultureInfo.InvariantCulture);
                    // OC is parsed only as a gate: its value is not passed on, but an unparsable
                    // OC still drops the board.
                    double oc = Double.Parse(mobo.OC, System.Globalization.CultureInfo.InvariantCulture);
                    // The record's memory field is stored as the board's ram_type.
                    Motherboard motherboard = new Motherboard(mobo.id, mobo.name, mobo.size, mobo.ram_slots, mobo.memory,
                        dollar, euro, mobo.score, mobo.platform_id, gaming_weights[1], workstation_weights[1]);
                    MotherboardsBase.Add(motherboard);
                }
                catch (FormatException) { continue; }
            }
            Console.WriteLine("Mobos: " + MotherboardsBase.Count);
            text = System.IO.File.ReadAllText(paths[4]);

            var DRIVES = serializer.Deserialize<List<RootDRIVE>>(text);
            foreach (var drive in DRIVES)
            {
                try
                {
                    double dollar = Double.Parse(drive.dollar_price, System.Globalization.CultureInfo.InvariantCulture);
                    double euro = Double.Parse(drive.euro_price, System.Globalization.CultureInfo.InvariantCulture);
                    Drive d = new Drive(drive.id, drive.name, dollar, euro, drive.performance, drive.capacity, drive.disk_type, gaming_weights[4], workstation_weights[4]);
                    DrivesBase.Add(d);
                }
                catch (FormatException) { continue; }
            }
            Console.WriteLine("Drives: " + DrivesBase.Count);
            text = System.IO.File.ReadAllText(paths[3]);

            var MEMS = serializer.Deserialize<List<RootMEM>>(text);
            foreach (var mem in MEMS)
            {
                try
                {
                    double dollar = Double.Parse(mem.dollar_price, System.Globalization.CultureInfo.InvariantCulture);
                    double euro = Double.Parse(mem.euro_price, System.Globalization.CultureInfo.InvariantCulture);
                    // mem.score is already an integer and widens to the double score without
                    // parsing, so only the prices can cause a skip.
                    Memory memory = new Memory(mem.id, mem.name, mem.ram_type, dollar, euro, mem.sticks, mem.capacity, mem.score, gaming_weights[3], workstation_weights[3]);
                    MemoriesBase.Add(memory);
                }
                catch (FormatException) { continue; }
            }
            Console.WriteLine("RAM Sticks: " + MemoriesBase.Count);
            text = System.IO.File.ReadAllText(paths[6]);

            var CASES = serializer.Deserialize<List<RootCASE>>(text);

            foreach (var cpucase in CASES)
            {
                try
                {
                    double dollar = Double.Parse(cpucase.dollar_price, System.Globalization.CultureInfo.InvariantCulture);
                    double euro = Double.Parse(cpucase.euro_price, System.Globalization.CultureInfo.InvariantCulture);
                    // The case record's performance field becomes the case score, and its size is
                    // the value that size checks compare.
                    ComputerCase ccase = new ComputerCase(cpucase.id, cpucase.name, dollar, euro, cpucase.size, cpucase.performance, gaming_weights[5], workstation_weights[5]);
                    CasesBase.Add(ccase);
                }
                catch (FormatException) { continue; }
            }
            Console.WriteLine("Cases: " + CasesBase.Count);
            text = System.IO.File.ReadAllText(paths[7]);
            // Platforms need no conversion, so the deserialized list becomes the field directly
            // and is not filtered.
            PlatformsBase = serializer.Deserialize<List<Platform>>(text);
            Console.WriteLine("Platforms: " + PlatformsBase.Count);
        }
    }
}
