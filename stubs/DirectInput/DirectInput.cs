// Stand-in for the DirectInput device API (Managed DirectX, Microsoft.DirectX.DirectInput).
// The attached controllers and their live state come from the text file that the environment
// variable HK_GAMEPADS names; it is read again on every Poll. Format in the README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Microsoft.DirectX.DirectInput
{
    public enum DeviceClass { GameControl }
    public enum EnumDevicesFlags { AttachedOnly }
    public enum DeviceDataFormat { Joystick }
    public enum ParameterHow { ById }
    public enum DeviceObjectTypeFlags { Axis = 3, PointOfView = 0x10 }

    public class InputException : Exception
    {
        public InputException(string message) : base(message) { }
    }

    public class NotAcquiredException : InputException
    {
        public NotAcquiredException() : base("The device is not acquired.") { }
    }

    public class InputLostException : InputException
    {
        public InputLostException() : base("The device is no longer attached.") { }
    }

    public static class ObjectTypeGuid
    {
        public static readonly Guid XAxis = new Guid("a36d02e0-c9f3-11cf-bfc7-444553540000");
        public static readonly Guid YAxis = new Guid("a36d02e1-c9f3-11cf-bfc7-444553540000");
        public static readonly Guid ZAxis = new Guid("a36d02e2-c9f3-11cf-bfc7-444553540000");
        public static readonly Guid RxAxis = new Guid("a36d02f4-c9f3-11cf-bfc7-444553540000");
        public static readonly Guid RyAxis = new Guid("a36d02f5-c9f3-11cf-bfc7-444553540000");
        public static readonly Guid RzAxis = new Guid("a36d02e3-c9f3-11cf-bfc7-444553540000");
        public static readonly Guid Slider = new Guid("a36d02e4-c9f3-11cf-bfc7-444553540000");
        public static readonly Guid PointOfView = new Guid("a36d02f2-c9f3-11cf-bfc7-444553540000");
    }

    public class DeviceInstance
    {
        public Guid InstanceGuid { get; internal set; }
        public string InstanceName { get; internal set; }
    }

    public class DeviceObjectInstance
    {
        public int ObjectId { get; internal set; }
        public Guid ObjectType { get; internal set; }
        // Token of the object in the controllers file: X, Y, Z, Rx, Ry, Rz, Slider0, Slider1, Hat0...
        internal string m_token;
    }

    public class DeviceCaps
    {
        public int NumberButtons { get; internal set; }
    }

    public class InputRange
    {
        public int Min;
        public int Max;

        public InputRange(int min, int max)
        {
            Min = min;
            Max = max;
        }
    }

    public class DeviceProperties
    {
        internal Dictionary<int, InputRange> m_ranges = new Dictionary<int, InputRange>();

        public void SetRange(ParameterHow how, int objectId, InputRange range)
        {
            m_ranges[objectId] = range;
        }
    }

    public class JoystickState
    {
        internal int[] m_axes = new int[6];
        internal int[] m_sliders = new int[2];
        internal int[] m_povs = new int[4];
        internal byte[] m_buttons = new byte[128];

        public int X { get { return m_axes[0]; } }
        public int Y { get { return m_axes[1]; } }
        public int Z { get { return m_axes[2]; } }
        public int Rx { get { return m_axes[3]; } }
        public int Ry { get { return m_axes[4]; } }
        public int Rz { get { return m_axes[5]; } }
        public int[] GetSlider() { return (int[])m_sliders.Clone(); }
        public int[] GetPointOfView() { return (int[])m_povs.Clone(); }
        public byte[] GetButtons() { return (byte[])m_buttons.Clone(); }
    }

    public static class Manager
    {
        public static List<DeviceInstance> GetDevices(DeviceClass cls, EnumDevicesFlags flags)
        {
            List<DeviceInstance> list = new List<DeviceInstance>();
            foreach (hkPadRecord pad in hkPadRecord.ReadAll())
            {
                list.Add(pad.m_instance);
            }
            return list;
        }
    }

    public class Device : IDisposable
    {
        private hkPadRecord m_pad;
        private bool m_acquired;
        private JoystickState m_state;

        public DeviceCaps Caps { get; private set; }
        public DeviceInstance DeviceInformation { get; private set; }
        public List<DeviceObjectInstance> Objects { get; private set; }
        public DeviceProperties Properties { get; private set; }

        public Device(Guid instance)
        {
            m_pad = hkPadRecord.Find(instance);
            if (m_pad == null)
                throw new InputException("No such device: " + instance);
            DeviceInformation = m_pad.m_instance;
            Caps = new DeviceCaps { NumberButtons = m_pad.m_buttonCount };
            Objects = m_pad.m_objects;
            Properties = new DeviceProperties();
        }

        public void SetDataFormat(DeviceDataFormat format)
        {
        }

        public void Acquire()
        {
            hkPadRecord pad = hkPadRecord.Find(DeviceInformation.InstanceGuid);
            if (pad == null)
                throw new InputLostException();
            m_pad = pad;
            m_state = null;
            m_acquired = true;
        }

        // Holds no handle of its own; a disposed device reads as not acquired.
        public void Dispose()
        {
            m_acquired = false;
        }

        public void Poll()
        {
            if (!m_acquired)
                throw new NotAcquiredException();
            hkPadRecord pad = hkPadRecord.Find(DeviceInformation.InstanceGuid);
            if (pad == null)
            {
                m_acquired = false;
                throw new InputLostException();
            }
            m_pad = pad;
            m_state = null;
        }

        public JoystickState CurrentJoystickState
        {
            get
            {
                if (!m_acquired)
                    throw new NotAcquiredException();
                if (m_state == null)
                    m_state = MakeState();
                return m_state;
            }
        }

        // Scales the file's raw positions (0..65535) onto the ranges SetRange gave.
        private JoystickState MakeState()
        {
            JoystickState state = new JoystickState();
            string[] axes = { "X", "Y", "Z", "Rx", "Ry", "Rz" };
            for (int i = 0; i < 4; i++)
                state.m_povs[i] = -1;
            foreach (DeviceObjectInstance d in Objects)
            {
                int raw = m_pad.Value(d.m_token);
                if (d.m_token.StartsWith("Hat"))
                {
                    state.m_povs[d.m_token[3] - '0'] = raw;
                    continue;
                }
                InputRange range;
                if (Properties.m_ranges.TryGetValue(d.ObjectId, out range))
                    raw = (int)Math.Round(range.Min + (double)raw * (range.Max - range.Min) / 65535);
                int axis = Array.IndexOf(axes, d.m_token);
                if (axis >= 0)
                    state.m_axes[axis] = raw;
                else
                    state.m_sliders[d.m_token[6] - '0'] = raw;
            }
            foreach (int b in m_pad.m_pressed)
            {
                if (b >= 0 && b < m_pad.m_buttonCount)
                    state.m_buttons[b] = 0x80;
            }
            return state;
        }
    }

    // One controller of the controllers file.
    internal class hkPadRecord
    {
        internal DeviceInstance m_instance = new DeviceInstance();
        internal int m_buttonCount;
        internal List<DeviceObjectInstance> m_objects = new List<DeviceObjectInstance>();
        internal Dictionary<string, int> m_values = new Dictionary<string, int>();
        internal List<int> m_pressed = new List<int>();

        internal int Value(string token)
        {
            int v;
            if (m_values.TryGetValue(token, out v))
                return v;
            return token.StartsWith("Hat") ? -1 : 32767;
        }

        internal static hkPadRecord Find(Guid instance)
        {
            return ReadAll().Find(p => p.m_instance.InstanceGuid == instance);
        }

        internal static List<hkPadRecord> ReadAll()
        {
            List<hkPadRecord> pads = new List<hkPadRecord>();
            string path = Environment.GetEnvironmentVariable("HK_GAMEPADS");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return pads;
            hkPadRecord pad = null;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#"))
                    continue;
                if (words[0] == "controller")
                {
                    pad = new hkPadRecord();
                    pad.m_instance.InstanceGuid = new Guid(words[1]);
                    pad.m_instance.InstanceName = string.Join(" ", words, 2, words.Length - 2);
                    pads.Add(pad);
                }
                else if (pad == null)
                    continue;
                else if (words[0] == "buttons")
                    pad.m_buttonCount = int.Parse(words[1]);
                else if (words[0] == "objects")
                    pad.AddObjects(words);
                else if (words[0] == "pressed")
                {
                    for (int i = 1; i < words.Length; i++)
                        pad.m_pressed.Add(int.Parse(words[i]));
                }
                else if (words.Length > 1)
                    pad.m_values[words[0]] = int.Parse(words[1], CultureInfo.InvariantCulture);
            }
            return pads;
        }

        // Objects in enumeration order; ObjectId holds DirectInput's type bits and the instance.
        private void AddObjects(string[] words)
        {
            string[] names = { "X", "Y", "Z", "Rx", "Ry", "Rz" };
            Guid[] types = { ObjectTypeGuid.XAxis, ObjectTypeGuid.YAxis, ObjectTypeGuid.ZAxis,
                             ObjectTypeGuid.RxAxis, ObjectTypeGuid.RyAxis, ObjectTypeGuid.RzAxis };
            int axes = 0, sliders = 0, hats = 0;
            for (int i = 1; i < words.Length; i++)
            {
                DeviceObjectInstance d = new DeviceObjectInstance();
                int axis = Array.IndexOf(names, words[i]);
                if (axis >= 0)
                {
                    d.ObjectType = types[axis];
                    d.m_token = words[i];
                    d.ObjectId = (int)DeviceObjectTypeFlags.Axis | (axes++ << 8);
                }
                else if (words[i] == "Slider")
                {
                    d.ObjectType = ObjectTypeGuid.Slider;
                    d.m_token = "Slider" + sliders++;
                    d.ObjectId = (int)DeviceObjectTypeFlags.Axis | (axes++ << 8);
                }
                else if (words[i] == "Hat")
                {
                    d.ObjectType = ObjectTypeGuid.PointOfView;
                    d.m_token = "Hat" + hats;
                    d.ObjectId = (int)DeviceObjectTypeFlags.PointOfView | (hats++ << 8);
                }
                else
                    continue;
                m_objects.Add(d);
            }
        }
    }
}
