// The program's shared state: current character, selections and settings.
using System.Collections.Generic;

namespace LanroRen
{
    public static class hkDataStore
    {
        public static hkRefMakerList<hkCharacter> CurrentCharacter = new hkRefMakerList<hkCharacter>();
        public static hkRefMakerList<hkBaseNode> Selections = new hkRefMakerList<hkBaseNode>();
        public static hkConfig Config = new hkConfig();
        internal static List<KeyValuePair<hkFloatVariable, double>> m_pushed = new List<KeyValuePair<hkFloatVariable, double>>();

        // Hands the values pushed in this undo block to the runtime.
        public static void FixGraphsAtEndOfUndoBlock(object block)
        {
            foreach (KeyValuePair<hkFloatVariable, double> pushed in m_pushed)
            {
                hkRuntime.SetVariable(pushed.Key, pushed.Value);
            }
            m_pushed.Clear();
        }
    }

    public class hkConfig
    {
        private Dictionary<string, object[]> m_attributes = new Dictionary<string, object[]>();
        private Dictionary<string, float> m_values = new Dictionary<string, float>();

        public void SetAttributes(string name, params object[] attributes)
        {
            m_attributes[name] = attributes;
        }

        public void SetValue(string name, float value)
        {
            m_values[name] = value;
        }

        // The loaded value, else the registered default, boxed as float.
        public object GetValue(string name)
        {
            float value;
            if (m_values.TryGetValue(name, out value))
                return value;
            object[] attributes;
            m_attributes.TryGetValue(name, out attributes);
            foreach (object attribute in attributes ?? new object[0])
            {
                if (attribute is hkDefaultAttrib)
                    return ((hkDefaultAttrib)attribute).Value;
            }
            return null;
        }
    }

    public class hkExposeToUserAttrib
    {
    }

    public class hkDescriptionAttrib
    {
        public readonly string Text;

        public hkDescriptionAttrib(string text)
        {
            Text = text;
        }
    }

    public class hkDefaultAttrib
    {
        public readonly object Value;

        public hkDefaultAttrib(object value)
        {
            Value = value;
        }
    }

    public class hkFloatRangeAttrib
    {
        public readonly float Min;
        public readonly float Max;

        public hkFloatRangeAttrib(float min, float max)
        {
            Min = min;
            Max = max;
        }
    }
}
