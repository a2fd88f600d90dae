/*
 * Defines the plain record shapes that JavaScriptSerializer fills from each catalogue file, one
 * class per part kind plus platforms. Property names must match the JSON keys for values to be
 * filled. String-typed numbers are parsed later by DataInitializer with the invariant culture,
 * while int fields are converted by the serializer itself.
 */
using System.Web.Script.Serialization;

namespace ConsoleApplication2
{
    /// <summary>
    /// PSU record: power is the rated output later compared with CPU plus GPU draw, and performance
    /// becomes the score.
    /// </summary>
    public class RootPSU
    {
        public int id { get; set; }
        public string name { get; set; }
        public string link { get; set; }
        public string dollar_price { get; set; }
        public string euro_price { get; set; }
        public int power { get; set; }
        public int performance { get; set; }
        public string url { get; set; }
    }

    /// <summary>
    /// CPU record: single, multi, average and OC are strings, so a non-numeric value drops the
    /// processor during parsing instead of failing deserialization.
    /// </summary>
    public class RootCPU
    {
        public int id { get; set; }
        public string name { get; set; }
        public string single { get; set; }
        public string multi { get; set; }
        public string average { get; set; }
        public int platform_id { get; set; }
        public int iGPU { get; set; }
        public string OC { get; set; }
        public string link { get; set; }
        public int power { get; set; }
        public string dollar_price { get; set; }
        public string euro_price { get; set; }
        public string url { get; set; }
    }

    /// <summary>
    /// GPU record: cpu_average is the CPU performance the card needs, and performance becomes its
    /// score.
    /// </summary>
    public class RootGPU
    {
        public int id { get; set; }
        public string name { get; set; }
        public string link { get; set; }
        public int size { get; set; }
        public string dollar_price { get; set; }
        public string euro_price { get; set; }
        public string cpu_average { get; set; }
        public string performance { get; set; }
        public int power { get; set; }
        public string url { get; set; }
    }

    /// <summary>
    /// Motherboard record: memory holds the RAM type stored in the board's ram_type, and size is
    /// compared against case sizes.
    /// </summary>
    public class RootMOBO
    {
        public int id { get; set; }
        public string name { get; set; }
        public int platform_id { get; set; }
        public string link { get; set; }
        public int size { get; set; }
        public string OC { get; set; }
        public int ram_slots { get; set; }
        public int memory { get; set; }
        public string dollar_price { get; set; }
        public string euro_price { get; set; }
        public int score { get; set; }
        public string url { get; set; }
    }

    public class RootDRIVE
    {
        public int id { get; set; }
        public string name { get; set; }
        public string link { get; set; }
        public string dollar_price { get; set; }
        public string euro_price { get; set; }
        public int capacity { get; set; }
        public int performance { get; set; }
        public int disk_type { get; set; }
        public string url { get; set; }
    }

    /// <summary>
    /// Memory record: sticks is compared with a board's slot count, and ram_type with its memory
    /// type.
    /// </summary>
    public class RootMEM
    {
        public int id { get; set; }
        public int ram_type { get; set; }
        public string name { get; set; }
        public string link { get; set; }
        public string dollar_price { get; set; }
        public string euro_price { get; set; }
        public int sticks { get; set; }
        public int capacity { get; set; }
        public int score { get; set; }
        public string url { get; set; }
    }
    

    /// <summary>
    /// Case record: performance becomes the case score.
    /// </summary>
    public class RootCASE
    {
        public int id { get; set; }
        public string name { get; set; }
        public string link { get; set; }
        public string dollar_price { get; set; }
        public string euro_price { get; set; }
        public int size { get; set; }
        public int performance { get; set; }
        public string url { get; set; }
    }

    /// <summary>
    /// Platform is deserialized directly into this final type and has no separate record class.
    /// </summary>
    public class Platform
    {
        public int id { get; set; }
        public string name { get; set; }
        public string url { get; set; }
    }
}
