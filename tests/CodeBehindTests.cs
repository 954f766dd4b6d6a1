/*
 * Tests how the code-behind reacts to FenceLength by setting it on a loaded component, then
 * checking the derived properties and what was written to the console.
 */
using System;
using System.IO;

using ABB.Robotics.RobotStudio.Stations;
using Xunit;

namespace SegmentCalculator.Tests
{
    public class CodeBehindTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a freshly loaded
        /// component.
        /// </summary>
        SmartComponent component = SmartComponent.Load("SegmentCalculator.xml");

        string SetFenceLength(object value)
        {
            StringWriter log = new StringWriter();
            // Captures only what is logged during this one assignment.
            Console.SetOut(log);
            component.Properties["FenceLength"].Value = value;
            return log.ToString();
        }

        [Theory]
        [InlineData(4.0, 3.4, 4, true)]
        [InlineData(0.5, 0.0, 0, false)]
        public void FenceLengthSetsWallsAndPosts(double fenceLength, double actualLength, int walls, bool created)
        {
            string log = SetFenceLength(fenceLength);
            Assert.Equal(actualLength, (double)component.Properties["ActualLength"].Value, 9);
            // Value is a boxed object, so this passes only if the code-behind stored an int, not a
            // double.
            Assert.Equal(walls, component.Properties["900_count"].Value);
            Assert.Equal(walls + 1, component.Properties["pole900_count"].Value);
            Assert.Equal(created, log.Contains("fence created"));
        }

        [Fact]
        public void NonDoubleIsOnlyLogged()
        {
            SetFenceLength(4.0);
            // A string is not a double, so the counts must keep the values set from 4.0.
            string log = SetFenceLength("2");
            Assert.Contains("System.String", log);
            Assert.Equal(4, component.Properties["900_count"].Value);
        }
    }
}
