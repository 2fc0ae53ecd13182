// Stand-in for the animation runtime of the larger program, which cannot be had here.
// It prints one line per pushed variable value and per requested event on standard output.
using System;
using System.Globalization;

namespace LanroRen
{
    public static class hkRuntime
    {
        public static void SetVariable(hkFloatVariable variable, double value)
        {
            Console.WriteLine(variable.Name + " = " + value.ToString("0.###", CultureInfo.InvariantCulture));
        }

        // Message-pump receiver for the events the panel requests.
        public static object OnMessage(object sender, string message, object p1, object p2, object p3)
        {
            hkEvent theEvent = p1 as hkEvent;
            if (message == "EventRequest" && theEvent != null)
            {
                Console.WriteLine("EventRequest " + theEvent.Name);
            }
            return null;
        }
    }
}
