// Stand-in for RobotStudio and the members of its API that SegmentCalculator calls; logs to standard output.
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ABB.Robotics.RobotStudio
{
    public class LogMessage
    {
        public string Text;

        public LogMessage(string text)
        {
            Text = text;
        }
    }

    public static class Logger
    {
        public static void AddMessage(string text)
        {
            // RobotStudio shows these messages in its Output window. Here they go to the console,
            // which is what lets the tests capture them by redirecting Console.
            Console.WriteLine(text);
        }

        public static void AddMessage(LogMessage message)
        {
            AddMessage(message.Text);
        }
    }
}

namespace ABB.Robotics.RobotStudio.Stations
{
    public abstract class SmartComponentCodeBehind
    {
        public virtual void OnPropertyValueChanged(SmartComponent component, DynamicProperty changedProperty, object oldValue)
        {
        }

        public virtual void OnIOSignalValueChanged(SmartComponent component, IOSignal changedSignal)
        {
        }

        public virtual void OnSimulationStep(SmartComponent component, double simulationTime, double previousTime)
        {
        }
    }

    public class IOSignal
    {
    }

    public class DynamicProperty
    {
        public string Name;
        internal SmartComponent Component;
        internal object value;

        public object Value
        {
            get { return value; }
            set
            {
                object oldValue = this.value;
                this.value = value;
                Component.CodeBehind.OnPropertyValueChanged(Component, this, oldValue);
            }
        }
    }

    public class SmartComponent
    {
        public Dictionary<string, DynamicProperty> Properties = new Dictionary<string, DynamicProperty>();
        internal SmartComponentCodeBehind CodeBehind;

        // The host's part: loads the definition file found beside the program.
        public static SmartComponent Load(string fileName)
        {
            XElement definition = XElement.Load(AppContext.BaseDirectory + fileName);
            SmartComponent component = new SmartComponent();
            component.CodeBehind = (SmartComponentCodeBehind)Activator.CreateInstance(Type.GetType((string)definition.Attribute("CodeBehind")));
            foreach (XElement property in definition.Elements("Property"))
            {
                string name = (string)property.Attribute("Name");
                Type type = Type.GetType((string)property.Attribute("Type"));
                component.Properties[name] = new DynamicProperty { Name = name, Component = component, value = Activator.CreateInstance(type) };
            }
            return component;
        }
    }
}
