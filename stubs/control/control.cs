// Stand-in for Windows' control.exe. For "joy.cpl" it opens a small window that lists the controllers
// of the DirectInput stand-in's file (HK_GAMEPADS) with their live state.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.DirectInput;

namespace LanroRen
{
    public static class hkControlPanel
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // Any argument other than joy.cpl only prints an error in this stub, unlike Windows'
            // control.exe, which opens the Control Panel with no argument and opens other .cpl
            // items as well.
            if (args.Length == 0 || args[0] != "joy.cpl")
            {
                Console.Error.WriteLine("control: only joy.cpl is available");
                return;
            }
            Form form = new Form();
            form.Text = "Game Controllers";
            form.Size = new Size(520, 240);
            ListBox list = new ListBox();
            list.Dock = DockStyle.Fill;
            form.Controls.Add(list);
            Timer timer = new Timer();
            timer.Interval = 250;
            timer.Tick += delegate { Show(list); };
            timer.Start();
            Show(list);
            Application.Run(form);
        }

        private static void Show(ListBox list)
        {
            list.Items.Clear();
            foreach (DeviceInstance di in Manager.GetDevices(DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly))
            {
                Device device = new Device(di.InstanceGuid);
                device.Acquire();
                JoystickState state = device.CurrentJoystickState;
                string buttons = "";
                byte[] pressed = state.GetButtons();
                for (int i = 0; i < device.Caps.NumberButtons; i++)
                {
                    buttons += ((pressed[i] & 0x80) != 0) ? " " + i : "";
                }
                list.Items.Add(di.InstanceName + ": OK");
                list.Items.Add(string.Format("    X {0} Y {1} Z {2} Rx {3} Ry {4} Rz {5} Sliders {6} Hats {7} Buttons{8}",
                    state.X, state.Y, state.Z, state.Rx, state.Ry, state.Rz, string.Join(",", state.GetSlider()), string.Join(",", state.GetPointOfView()), buttons));
            }
        }
    }
}
