/*
 * Loads the SegmentCalculator definition, then, for each argument, sets it as the fence length and
 * prints every property's name and value, so each block shows what the code-behind derived.
 */
using System;
using System.Globalization;

using ABB.Robotics.RobotStudio.Stations;

namespace SegmentCalculator.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            SmartComponent component = SmartComponent.Load("SegmentCalculator.xml");
            foreach (string length in args)
            {
                // The invariant culture makes a decimal point parse the same on any locale. The
                // assignment triggers the code-behind before the loop below reads the properties.
                component.Properties["FenceLength"].Value = double.Parse(length, CultureInfo.InvariantCulture);
                foreach (DynamicProperty property in component.Properties.Values)
                {
                    Console.WriteLine(property.Name + " = " + property.Value);
                }
            }
        }
    }
}
