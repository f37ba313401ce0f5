/*
 * Loads settings from the folder in args[0], saves new watermark text and position from args[1]
 * and args[2] when given, and prints the reloaded values.
 */
using System;
namespace SignedPicture
{
    static class Program
    {
        static void Main(string[] args)
        {
            SPs s = SPs.Load(args[0]);
            if (args.Length > 2)
            {
                s.Watermark = args[1];
                // Names are case-sensitive, and unknown ones throw.
                s.Position = (LocationSelector.Position)Enum.Parse(typeof(LocationSelector.Position), args[2]);
                SPs.Save(s, args[0]);
                s = SPs.Load(args[0]);
            }
            Console.WriteLine("{0} | {1} | {2} | {3} | {4} | {5}", s.Watermark, s.Position, s.ForeColor, s.Font, s.FontSize, s.AlphaBlend);
        }
    }
}
