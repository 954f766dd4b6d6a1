/*
 * Sizes a fence for a RobotStudio smart component. When the FenceLength property changes, it fits
 * as many whole 0.85-unit wall sections as the length allows. It then writes the resulting actual
 * length, wall count and pole count back to the component's properties and logs each step. Any
 * exception in the handler is caught and logged rather than thrown. The IO and simulation-step
 * hooks do nothing.
 */
using System;

using ABB.Robotics.RobotStudio;
using ABB.Robotics.RobotStudio.Stations;

namespace SegmentCalculator
{
    public class CodeBehind : SmartComponentCodeBehind
    {
        //The property value has changed
        public override void OnPropertyValueChanged(SmartComponent component, DynamicProperty changedProperty, object oldValue)
        {
            try
            {

                if (changedProperty.Name == "FenceLength")
                {

                     Logger.AddMessage(new LogMessage("fence creator"));

                    int wallCount;
                    double actualLength;
                    double fenceLength = ((double)component.Properties["FenceLength"].Value);
                    // removing 0.05 beause the 900 type walls used in this fence voluuntarily have a 50mm gap as even 850 lenght wall would need to be tak cut
                    double workingLength = fenceLength / 0.85;


                    if (workingLength >= 1)
                    {
                        // Floor keeps only whole sections. For example, a FenceLength of 3.0 gives
                        // 3.0 / 0.85 ≈ 3.53, which yields 3 walls and an ActualLength of 2.55.
                        wallCount = (int)Math.Floor(workingLength);
                        

                    }
                    else {
                        wallCount = 0;
                    
                    }
                    Logger.AddMessage("Region1: walls added : " + wallCount);
                    actualLength = wallCount * 0.85;
                    component.Properties["ActualLength"].Value = actualLength;
                    Logger.AddMessage("Region2: Actual Length : " + actualLength );

                    component.Properties["900_count"].Value = wallCount;
                    // The pole count is always one more than the wall count, so zero walls still
                    // yields one pole.
                    component.Properties["pole900_count"].Value = wallCount + 1;
                    if (actualLength > 0)
                    {

                        

                        Logger.AddMessage(new LogMessage(" fence created with lengthsss: " + Convert.ToString(actualLength*1000)));

                    }

                }

            }
            catch (Exception ex)
            {
                // Only the message is logged, so any property values already written before the
                // failure stay in place.
                Logger.AddMessage(ex.Message);
            }
        }

        //An IO signal has changed value
        public override void OnIOSignalValueChanged(SmartComponent component, IOSignal changedSignal)
        {
        }

        //The simulator is stepped
        public override void OnSimulationStep(SmartComponent component, double simulationTime, double previousTime)
        {

        }

    }

}
