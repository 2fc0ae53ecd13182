using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LanroRen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GamePadTests : IDisposable
{
    private const string Pads = "controller 6f1d2b60-d5a0-11cf-bfc7-444553540000 Dual Stick Pad\nbuttons 12\nobjects X Y Z Rz Hat\n";
    private string m_padFile = Path.GetTempFileName();
    private string m_nodeFile = Path.GetTempFileName();
    private StringWriter m_out = new StringWriter();
    private Form m_form;
    private hkGamePadEditor m_panel;

    public GamePadTests()
    {
        typeof(hkMessagePump).GetField("m_receivers", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new System.Collections.Generic.List<hkMessagePump.Callback>());
        Environment.SetEnvironmentVariable("HK_GAMEPADS", m_padFile);
        File.WriteAllText(m_nodeFile, "event Jump\nvariable Speed 0 1\nvariable Idle 0 1\nvariable F 0 1\nvariable B 0 1\nvariable L 0 1\nvariable R 0 1\nsetting Gamepad.DeadZone 0.125\n");
        Console.SetOut(m_out);
    }

    public void Dispose()
    {
        if (m_form != null)
            m_form.Dispose();
    }

    private hkGamepadConfig Start(string pads)
    {
        File.WriteAllText(m_padFile, pads);
        m_form = hkProgram.Start(m_nodeFile);
        m_form.Show();
        m_panel = (hkGamePadEditor)hkLayoutManager.FindControl("Scratch Pad");
        return (hkGamepadConfig)hkDataStore.Selections.Deref(0);
    }

    private T Find<T>(string name) where T : Control
    {
        return (T)m_panel.Controls.Find(name, true)[0];
    }

    private void Poll(string state)
    {
        File.WriteAllText(m_padFile, Pads + state);
        m_panel.GetData(0);
    }

    private hkFloatVariable Var(hkGamepadConfig config, string name)
    {
        return (hkFloatVariable)config.ParentFile.Deref(0).Nodes.Find(n => n.Name == name);
    }

    [Fact]
    public void EnumeratesControllersAndPicksTheFirstForAnEmptyConfig()
    {
        hkGamepadConfig config = Start(Pads);
        Assert.Equal("Dual Stick Pad", Find<ComboBox>("comboBox1").Text);
        Assert.Equal(14, config.ControlNames.Count);
        Assert.Equal("XY idle", config.ControlNames[13]);
        Assert.Equal(12, config.ButtonNames.Count);
    }

    [Fact]
    public void NoControllerShowsGamepadNotFound()
    {
        Start("");
        ComboBox combo = Find<ComboBox>("comboBox1");
        Assert.Empty(combo.Items);
        Assert.Equal(System.Drawing.Color.Red, combo.ForeColor);
    }

    [Fact]
    public void LiveLabelsAreClippedToTheDeadZone()
    {
        Start(Pads);
        // 40000 raw is about 221 of ±1000; minus the 125 dead zone gives 109.
        Poll("X 40000\nY 34000\n");
        Assert.Equal("109", Find<Label>("labelXAxis").Text);
        Assert.Equal("0", Find<Label>("labelYAxis").Text);
    }

    [Fact]
    public void ButtonEdgesSendTheBoundEventOncePerEdge()
    {
        hkGamepadConfig config = Start(Pads);
        config.ButtonPressEvents.SetRef(3, config.ParentFile.Deref(0).Nodes.Find(n => n.Name == "Jump"));
        Poll("pressed 3\n");
        Poll("pressed 3\n");
        Assert.Equal(1, m_out.ToString().Split('\n').Length - 1);
        Assert.Contains("EventRequest Jump", m_out.ToString());
    }

    [Fact]
    public void AxisWritesTheMappedValueWithComplementAndNegate()
    {
        hkGamepadConfig config = Start(Pads);
        config.Variables.SetRef(0, Var(config, "Speed"));
        Poll("X 65535\n");
        Assert.StartsWith("Speed = 1\n", m_out.ToString().Replace("\r", ""));
        config.ComplementChecklist[0] = true;
        config.NegateChecklist[0] = true;
        Poll("X 0\n");
        Assert.Equal(-1.0, Var(config, "Speed").Value, 3);
    }

    [Fact]
    public void AssignAndUnassignTheConfigToTheCharacter()
    {
        hkGamepadConfig config = Start(Pads);
        Button assign = Find<Button>("assignToCharacterButton");
        assign.PerformClick();
        hkCharacter character = hkDataStore.CurrentCharacter.Deref(0);
        Assert.Same(config, character.Gamepad.Deref(0));
        Assert.True(character.UseGamepad);
        assign.PerformClick();
        Assert.Equal(0, character.Gamepad.RefCount);
    }

    [Fact]
    public void RemoveButtonClearsTheVariableBinding()
    {
        hkGamepadConfig config = Start(Pads);
        config.Variables.SetRef(0, Var(config, "Speed"));
        DataGridView grid = Find<DataGridView>("variablesGrid");
        grid.CurrentCell = grid[1, 0];
        Find<Button>("button2").PerformClick();
        Assert.Null(config.Variables.Deref(0));
    }

    [Fact]
    public void DeadZoneSettingIsReadOnConfigEdited()
    {
        Start(Pads);
        hkDataStore.Config.SetValue("Gamepad.DeadZone", 0f);
        hkMessagePump.Send(this, "ConfigEdited", null, null, null);
        Poll("X 40000\n");
        Assert.Equal("221", Find<Label>("labelXAxis").Text);
    }

    [Fact]
    public void RecordingPollsForACharacterThatUsesTheGamepad()
    {
        Start(Pads);
        Find<Button>("assignToCharacterButton").PerformClick();
        Timer timer = (Timer)typeof(hkGamePadEditor).GetField("m_timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_panel);
        hkMessagePump.Send(this, "PlaybackControlModeChange", "Recording", null, null);
        Assert.True(timer.Enabled);
        hkDataStore.CurrentCharacter.Deref(0).Gamepad.ClearRefs();
        hkMessagePump.Send(this, "ObjectsDeleted", null, null, null);
        Assert.False(timer.Enabled);
    }

    [Fact]
    public void PickingAnEventInTheEllipsisBindsIt()
    {
        hkGamepadConfig config = Start(Pads);
        CustomControls.hkObjectEllipsis ell = (CustomControls.hkObjectEllipsis)Find<CustomControls.hkDataGridView>("eventsGrid").GetControl(1, 2);
        Timer pick = new Timer();
        pick.Tick += delegate { pick.Stop(); ell.TheForm.Pick((hkIRefFileItem)ell.TheForm.List.Items[0]); };
        pick.Start();
        ell.ShowList();
        Assert.Equal("Jump", config.ButtonPressEvents.Deref(2).Name);
        Assert.Equal("Jump", ell.Text);
    }

    [Fact]
    public void SwitchingToAnIncompatibleDeviceRebindsOnOk()
    {
        string flight = "controller 9a4c7e10-2b3f-11d0-8c3a-444553540000 Flight Stick\nbuttons 10\nobjects X Y Rx Ry Slider Slider Hat Hat\n";
        hkGamepadConfig config = Start(Pads + flight);
        Timer answer = new Timer();
        answer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f != m_form)
                {
                    answer.Stop();
                    f.DialogResult = DialogResult.OK;
                    return;
                }
            }
        };
        answer.Start();
        Find<ComboBox>("comboBox1").SelectedIndex = 1;
        answer.Dispose();
        Assert.Equal(new Guid("9a4c7e10-2b3f-11d0-8c3a-444553540000"), config.GamePadGuid);
        Assert.Equal(10, config.ButtonNames.Count);
        Assert.Contains("Slider1", config.ControlNames);
    }

    [Fact]
    public void RunControlPanelStartsControlExeWithJoyCpl()
    {
        Start(Pads);
        string tests = Path.GetDirectoryName(typeof(GamePadTests).Assembly.Location);
        Environment.CurrentDirectory = Path.Combine(tests, "../../../../src/bin/Debug/net48");
        Find<Button>("button3").PerformClick();
        System.Threading.Thread.Sleep(1000);
        bool started = false;
        foreach (string proc in Directory.GetDirectories("/proc"))
        {
            string cmd = File.Exists(proc + "/cmdline") ? File.ReadAllText(proc + "/cmdline") : "";
            if (cmd.Contains("control.exe\0joy.cpl"))
            {
                started = true;
                System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(proc))).Kill();
            }
        }
        Assert.True(started);
    }

    [Fact]
    public void VariablePickerGreysOutOtherRowsVariables()
    {
        hkGamepadConfig config = Start(Pads);
        config.Variables.SetRef(0, Var(config, "Speed"));
        config.Variables.SetRef(1, Var(config, "Idle"));
        CustomControls.hkObjectEllipsis ell = (CustomControls.hkObjectEllipsis)Find<CustomControls.hkDataGridView>("variablesGrid").GetControl(1, 1);
        Timer pick = new Timer();
        pick.Tick += delegate { pick.Stop(); ell.TheForm.Pick(Var(config, "Speed")); ell.TheForm.Close(); };
        pick.Start();
        ell.ShowList();
        Assert.Same(Var(config, "Idle"), config.Variables.Deref(1));
    }

    [Fact]
    public void HatDirectionsFollowTheirArcs()
    {
        hkGamepadConfig config = Start(Pads);
        string[] names = { "F", "B", "L", "R" };
        for (int i = 0; i < 4; i++)
            config.Variables.SetRef(9 + i, Var(config, names[i]));
        Poll("Hat0 4500\n");
        Assert.Equal(0.707, Var(config, "F").Value, 3);
        Assert.Equal(0.0, Var(config, "B").Value, 3);
        Assert.Equal(0.0, Var(config, "L").Value, 3);
        Assert.Equal(0.707, Var(config, "R").Value, 3);
        Poll("Hat0 18000\n");
        Assert.Equal(1.0, Var(config, "B").Value, 3);
        Assert.Equal(0.0, Var(config, "R").Value, 3);
    }
}
