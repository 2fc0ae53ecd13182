// Services of the program: the message pump, the undo system and the layout manager.
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanroRen
{
    public static class hkMessagePump
    {
        public delegate object Callback(object sender, string message, object p1, object p2, object p3);

        private static List<Callback> m_receivers = new List<Callback>();

        public static void AddReceiver(Callback receiver)
        {
            m_receivers.Add(receiver);
        }

        // Delivers to every receiver and returns the first answer that is not null.
        public static object Send(object sender, string message, object p1, object p2, object p3)
        {
            object answer = null;
            foreach (Callback receiver in m_receivers.ToArray())
            {
                object result = receiver(sender, message, p1, p2, p3);
                if (answer == null)
                    answer = result;
            }
            return answer;
        }
    }

    public static class hkUndoSystem
    {
        private static bool m_enabled = true;
        private static int m_depth;

        // Names of the finished outermost groups recorded while enabled.
        public static readonly List<string> Groups = new List<string>();

        public static void Disable()
        {
            m_enabled = false;
        }

        public static void Enable()
        {
            m_enabled = true;
        }

        public static void BeginGroup(string name)
        {
            m_depth++;
        }

        public static void EndGroup(string name)
        {
            if (--m_depth == 0 && m_enabled)
                Groups.Add(name);
        }
    }

    public static class hkLayoutManager
    {
        private static Dictionary<string, Control> m_controls = new Dictionary<string, Control>();

        public static void Register(string name, Control control)
        {
            m_controls[name] = control;
        }

        public static Control FindControl(string name)
        {
            Control control;
            m_controls.TryGetValue(name, out control);
            return control;
        }
    }
}
