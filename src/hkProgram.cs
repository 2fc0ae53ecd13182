// The start: reads a file of nodes and settings, and opens a window that hosts the gamepad panel.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace LanroRen
{
    public static class hkProgram
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(Start(args.Length > 0 ? args[0] : "sample.txt"));
        }

        // Lines: "event <name>", "variable <name> <min> <max>", "setting <name> <value>".
        public static Form Start(string path)
        {
            hkRefFile file = new hkRefFile(Path.GetFileName(path));
            Dictionary<string, float> settings = new Dictionary<string, float>();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 1 && words[0] == "event")
                    file.Add(new hkEvent(words[1]));
                else if (words.Length > 3 && words[0] == "variable")
                    file.Add(new hkFloatVariable(words[1], ParseFloat(words[2]), ParseFloat(words[3])));
                else if (words.Length > 2 && words[0] == "setting")
                    settings[words[1]] = ParseFloat(words[2]);
            }
            hkCharacter character = new hkCharacter("Character");
            file.Add(character);
            hkDataStore.CurrentCharacter.ClearRefs();
            hkDataStore.CurrentCharacter.AddRef(character.RefEntryPoint);
            hkGamepadConfig config = new hkGamepadConfig("Gamepad");
            file.Add(config);
            hkMessagePump.AddReceiver(new hkMessagePump.Callback(hkRuntime.OnMessage));

            Form form = new Form();
            form.Text = "Gamepad - " + file.Name;
            form.Size = new System.Drawing.Size(1000, 800);
            form.KeyPreview = true;
            form.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (true.Equals(hkMessagePump.Send(form, "KeyDown", e, null, null)))
                    e.Handled = true;
            };
            CheckBox record = new CheckBox();
            record.Text = "Record";
            record.Appearance = Appearance.Button;
            record.Dock = DockStyle.Top;
            record.CheckedChanged += delegate
            {
                hkMessagePump.Send(record, "PlaybackControlModeChange", record.Checked ? "Recording" : "WaitingToPlayOrScrubCache", null, null);
            };
            hkGamePadEditor panel = new hkGamePadEditor();
            panel.Dock = DockStyle.Fill;
            form.Controls.Add(panel);
            form.Controls.Add(record);
            hkLayoutManager.Register("Scratch Pad", panel);

            hkMessagePump.Send(form, "ConfigInit", null, null, null);
            foreach (KeyValuePair<string, float> setting in settings)
            {
                hkDataStore.Config.SetValue(setting.Key, setting.Value);
            }
            hkMessagePump.Send(form, "ConfigLoaded", null, null, null);
            hkDataStore.Selections.ClearRefs();
            hkDataStore.Selections.AddRef(config.RefEntryPoint);
            hkMessagePump.Send(form, "SelectionChange", null, null, null);
            return form;
        }

        private static float ParseFloat(string text)
        {
            return float.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
