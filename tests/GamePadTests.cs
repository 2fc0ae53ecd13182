/*
 * Drives the gamepad editor panel end to end. Each test writes controller descriptions to a
 * temporary file named by HK_GAMEPADS, starts the program on a node file with one event, six
 * variables and a dead-zone setting, and takes the panel from the scratch pad. Live input is faked
 * by rewriting that file with state lines and calling GetData, and the runtime's printed variable
 * writes and event requests are read back from standard output. Messages go through hkMessagePump
 * as the program sends them, and reflection reaches private fields where the panel offers no other
 * handle.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LanroRen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests run one at a time because they share the message pump, the console writer and the
/// environment variable.
/// </summary>
public class GamePadTests : IDisposable
{
    /// <summary>
    /// Dual Stick layout: 12 buttons plus X, Y, Z, Rz and one hat, which the panel turns into 14
    /// control rows ending in XY idle.
    /// </summary>
    private const string Pads = "controller 6f1d2b60-d5a0-11cf-bfc7-444553540000 Dual Stick Pad\nbuttons 12\nobjects X Y Z Rz Hat\n";
    /// <summary>
    /// A second layout with two sliders, two hats and no Z axis, so a config built for Pads does
    /// not fit it.
    /// </summary>
    private const string Flight = "controller 9a4c7e10-2b3f-11d0-8c3a-444553540000 Flight Stick\nbuttons 10\nobjects X Y Rx Ry Slider Slider Hat Hat\n";
    private string m_padFile = Path.GetTempFileName();
    private string m_nodeFile = Path.GetTempFileName();
    private StringWriter m_out = new StringWriter();
    private Form m_form;
    private hkGamePadEditor m_panel;

    public GamePadTests()
    {
        // Swaps in an empty receiver list so panels made by earlier tests in the same process get
        // none of this test's messages.
        typeof(hkMessagePump).GetField("m_receivers", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new System.Collections.Generic.List<hkMessagePump.Callback>());
        Environment.SetEnvironmentVariable("HK_GAMEPADS", m_padFile);
        // Dead zone 0.125 shows as 125 on the ±1000 scale of the live labels; every variable
        // ranges from 0 to 1.
        File.WriteAllText(m_nodeFile, "event Jump\nvariable Speed 0 1\nvariable Idle 0 1\nvariable F 0 1\nvariable B 0 1\nvariable L 0 1\nvariable R 0 1\nsetting Gamepad.DeadZone 0.125\n");
        // Captures the runtime's output so assertions can count and match its lines.
        Console.SetOut(m_out);
    }

    public void Dispose()
    {
        if (m_form != null)
            m_form.Dispose();
    }

    private hkGamepadConfig Start(string pads)
    {
        // Written before the program starts so the panel enumerates these controllers when it
        // opens; the config returned is the current selection the scratch pad edits.
        File.WriteAllText(m_padFile, pads);
        m_form = hkProgram.Start(m_nodeFile);
        m_form.Show();
        m_panel = (hkGamePadEditor)hkLayoutManager.FindControl("Scratch Pad");
        return (hkGamepadConfig)hkDataStore.Selections.Deref(0);
    }

    private T Find<T>(string name) where T : Control
    {
        // Searches nested controls too; a missing name throws on the index rather than giving
        // null.
        return (T)m_panel.Controls.Find(name, true)[0];
    }

    private void Poll(string state)
    {
        // Always keeps the Pads layout so the same device stays attached while only the state
        // lines change; GetData then reads them as one poll.
        File.WriteAllText(m_padFile, Pads + state);
        m_panel.GetData(0);
    }

    // Answers the next message box with the given result.
    private void Answer(DialogResult result)
    {
        // Must be called before the action that opens the dialog: a WinForms timer still ticks
        // inside a modal loop, and setting DialogResult on the first open form other than the main
        // window closes it with that result.
        Timer answer = new Timer();
        answer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f != m_form)
                {
                    answer.Dispose();
                    f.DialogResult = result;
                    return;
                }
            }
        };
        answer.Start();
    }

    // The variables' values rounded to two places, separated by spaces.
    private string Values(hkGamepadConfig config, params string[] names)
    {
        return string.Join(" ", Array.ConvertAll(names, n => Var(config, n).Value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)));
    }

    private hkFloatVariable Var(hkGamepadConfig config, string name)
    {
        // Variables are looked up by name among the nodes of the config's parent file.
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
        // An empty file means no controller is attached.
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
        // Y 34000 is about 38 on the same scale, inside the dead zone, so it reads 0.
        Assert.Equal("0", Find<Label>("labelYAxis").Text);
    }

    [Fact]
    public void ButtonEdgesSendTheBoundEventOncePerEdge()
    {
        hkGamepadConfig config = Start(Pads);
        config.ButtonPressEvents.SetRef(3, config.ParentFile.Deref(0).Nodes.Find(n => n.Name == "Jump"));
        Poll("pressed 3\n");
        // The second poll sees the button still held, so there is no new edge; one newline in the
        // output means one line in all.
        Poll("pressed 3\n");
        Assert.Equal(1, m_out.ToString().Split('\n').Length - 1);
        Assert.Contains("EventRequest Jump", m_out.ToString());
    }

    [Fact]
    public void AxisWritesTheMappedValueWithComplementAndNegate()
    {
        hkGamepadConfig config = Start(Pads);
        config.Variables.SetRef(0, Var(config, "Speed"));
        // Full X maps to the top of Speed's 0 to 1 range.
        Poll("X 65535\n");
        Assert.StartsWith("Speed = 1\n", m_out.ToString().Replace("\r", ""));
        CustomControls.hkDataGridView grid = Find<CustomControls.hkDataGridView>("variablesGrid");
        ((CheckBox)grid.GetControl(2, 0)).Checked = true;
        ((CheckBox)grid.GetControl(3, 0)).Checked = true;
        // The checkboxes in columns 2 and 3 of row 0 write straight through to the config's flag
        // lists.
        Assert.True(config.ComplementChecklist[0] && config.NegateChecklist[0]);
        Poll("X 0\n");
        // With both flags set, X 0 ends at -1, where X 65535 gave 1 without them.
        Assert.Equal(-1.0, Var(config, "Speed").Value, 3);
    }

    [Fact]
    public void AssignAndUnassignTheConfigToTheCharacter()
    {
        hkGamepadConfig config = Start(Pads);
        Button assign = Find<Button>("assignToCharacterButton");
        // The same button toggles: the first click binds the config and turns UseGamepad on, the
        // second drops the reference.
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
        // Remove acts on the row of the current cell.
        grid.CurrentCell = grid[1, 0];
        Find<Button>("button2").PerformClick();
        Assert.Null(config.Variables.Deref(0));
    }

    [Fact]
    public void DeadZoneSettingIsReadOnConfigEdited()
    {
        Start(Pads);
        hkDataStore.Config.SetValue("Gamepad.DeadZone", 0f);
        // The dead zone is reread only when ConfigEdited arrives; at zero, 40000 shows its full
        // 221.
        hkMessagePump.Send(this, "ConfigEdited", null, null, null);
        Poll("X 40000\n");
        Assert.Equal("221", Find<Label>("labelXAxis").Text);
    }

    [Fact]
    public void RecordingPollsForACharacterThatUsesTheGamepad()
    {
        Start(Pads);
        // The polling timer is private, so reflection reads it.
        Timer timer = (Timer)typeof(hkGamePadEditor).GetField("m_timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_panel);
        Find<Button>("assignToCharacterButton").PerformClick();
        hkDataStore.Selections.ClearRefs();
        hkDataStore.Selections.AddRef(hkDataStore.CurrentCharacter.Deref(0).RefEntryPoint);
        hkMessagePump.Send(this, "SelectionChange", null, null, null);
        // Selecting a character that uses the gamepad does not by itself start polling.
        Assert.False(timer.Enabled);
        hkMessagePump.Send(this, "PlaybackControlModeChange", "Recording", null, null);
        Assert.True(timer.Enabled);
        // Shown in the scratch pad, it goes on polling after recording.
        hkMessagePump.Send(this, "PlaybackControlModeChange", "WaitingToPlayOrScrubCache", null, null);
        Assert.True(timer.Enabled);
        // Unbinding the config and announcing the deletion stops polling, and a later Recording
        // does not restart it because the character no longer uses this config.
        hkDataStore.CurrentCharacter.Deref(0).Gamepad.ClearRefs();
        hkMessagePump.Send(this, "ObjectsDeleted", null, null, null);
        Assert.False(timer.Enabled);
        hkMessagePump.Send(this, "PlaybackControlModeChange", "Recording", null, null);
        Assert.False(timer.Enabled);
    }

    [Fact]
    public void PickingAnEventInTheEllipsisBindsIt()
    {
        hkGamepadConfig config = Start(Pads);
        CustomControls.hkObjectEllipsis ell = (CustomControls.hkObjectEllipsis)Find<CustomControls.hkDataGridView>("eventsGrid").GetControl(1, 2);
        Timer pick = new Timer();
        // Scheduled before ShowList because the list is modal; the tick picks the first item,
        // Jump, inside that loop, and row 2, column 1 is the press binding of button 2.
        pick.Tick += delegate { pick.Stop(); ell.TheForm.Pick((hkIRefFileItem)ell.TheForm.List.Items[0]); };
        pick.Start();
        ell.ShowList();
        Assert.Equal("Jump", config.ButtonPressEvents.Deref(2).Name);
        Assert.Equal("Jump", ell.Text);
    }

    [Fact]
    public void SwitchingToAnIncompatibleDeviceRebindsOnOk()
    {
        // Both layouts are attached; Speed goes on X, F on Z, and Idle on XY idle with negate set
        // before the switch to the Flight Stick.
        hkGamepadConfig config = Start(Pads + Flight);
        config.Variables.SetRef(0, Var(config, "Speed"));
        config.Variables.SetRef(6, Var(config, "F"));
        config.Variables.SetRef(13, Var(config, "Idle"));
        config.NegateChecklist[13] = true;
        // OK answers the dialog that the combo change raises.
        Answer(DialogResult.OK);
        Find<ComboBox>("comboBox1").SelectedIndex = 1;
        Assert.Equal(new Guid("9a4c7e10-2b3f-11d0-8c3a-444553540000"), config.GamePadGuid);
        Assert.Equal(10, config.ButtonNames.Count);
        Assert.Contains("Slider1", config.ControlNames);
        // Rows follow their control names; ZAxis is gone and so is its binding.
        int idle = config.ControlNames.IndexOf("XY idle");
        Assert.Same(Var(config, "Speed"), config.Variables.Deref(0));
        Assert.Same(Var(config, "Idle"), config.Variables.Deref(idle));
        Assert.True(config.NegateChecklist[idle]);
        Assert.Null(config.Variables.Deref(6));
    }

    [Fact]
    public void CancellingTheSwitchKeepsTheDevice()
    {
        hkGamepadConfig config = Start(Pads + Flight);
        Answer(DialogResult.Cancel);
        ComboBox combo = Find<ComboBox>("comboBox1");
        // Cancelled, the combo snaps back to the first device and the GUID stays.
        combo.SelectedIndex = 1;
        Assert.Equal(new Guid("6f1d2b60-d5a0-11cf-bfc7-444553540000"), config.GamePadGuid);
        Assert.Equal(0, combo.SelectedIndex);
    }

    [Fact]
    public void AnotherPadIsTakenOnlyWhenItsLayoutFits()
    {
        hkGamepadConfig config = Start(Pads);
        config.Variables.SetRef(0, Var(config, "Speed"));
        // Only Flight is attached now; SelectionChange makes the panel look again, it finds no
        // matching layout and hides the grid.
        File.WriteAllText(m_padFile, Flight);
        hkMessagePump.Send(this, "SelectionChange", null, null, null);
        Assert.Equal("Compatible Gamepad Not Found", Find<ComboBox>("comboBox1").Text);
        Assert.False(Find<DataGridView>("variablesGrid").Visible);
        // Same layout under another instance GUID: the config adopts it and keeps its bindings.
        File.WriteAllText(m_padFile, Pads.Replace("6f1d2b60", "0badf00d"));
        hkMessagePump.Send(this, "SelectionChange", null, null, null);
        Assert.Equal(new Guid("0badf00d-d5a0-11cf-bfc7-444553540000"), config.GamePadGuid);
        Assert.True(Find<DataGridView>("variablesGrid").Visible);
        Assert.Same(Var(config, "Speed"), config.Variables.Deref(0));
    }

    [Fact]
    public void DeleteKeyInTheEventsGridRemovesTheEvent()
    {
        hkGamepadConfig config = Start(Pads);
        config.ButtonReleaseEvents.SetRef(4, config.ParentFile.Deref(0).Nodes.Find(n => n.Name == "Jump"));
        CustomControls.hkDataGridView grid = Find<CustomControls.hkDataGridView>("eventsGrid");
        grid.CurrentCell = grid[2, 4];
        // The form must be active for Focus to take; the Delete key then goes through the pump,
        // and true means the panel handled it, clearing the release binding in column 2.
        m_form.Activate();
        grid.GetControl(2, 4).Controls[0].Focus();
        Assert.Equal(true, hkMessagePump.Send(this, "KeyDown", new KeyEventArgs(Keys.Delete), null, null));
        Assert.Null(config.ButtonReleaseEvents.Deref(4));
    }

    [Fact]
    public void StickDirectionsAndXYIdle()
    {
        hkGamepadConfig config = Start(Pads);
        // Rows 1 to 5 are R, L, a skipped row, F and B; Y 0 counts as full forward.
        string[] names = { "R", "L", "", "F", "B" };
        for (int i = 0; i < 5; i++)
            if (names[i] != "")
                config.Variables.SetRef(1 + i, Var(config, names[i]));
        config.Variables.SetRef(13, Var(config, "Idle"));
        Poll("X 65535\nY 0\n");
        Assert.Equal("1 0 1 0 0", Values(config, "R", "L", "F", "B", "Idle"));
        // 16384 and 49151 are about -500 and +500 on the ±1000 scale; less the 125 dead zone that
        // leaves 375 of 875, 0.43, for L and B, and Idle reads 0.57, which is 1 minus 0.43.
        Poll("X 16384\nY 49151\n");
        Assert.Equal("0 0.43 0 0.43 0.57", Values(config, "R", "L", "F", "B", "Idle"));
        // Without X or Y lines Idle reads 1, as for a centred stick.
        Poll("");
        Assert.Equal("1", Values(config, "Idle"));
    }

    [Fact]
    public void SlidersAreMappedWithoutTheDeadZone()
    {
        hkGamepadConfig config = Start(Flight);
        config.Variables.SetRef(config.ControlNames.IndexOf("Slider1"), Var(config, "Speed"));
        // Written by hand because Poll always writes the Pads layout.
        File.WriteAllText(m_padFile, Flight + "Slider1 40000\n");
        m_panel.GetData(0);
        // 40000 of 65535 is 0.61 on its own, so no dead zone was taken off.
        Assert.Equal("0.61", Values(config, "Speed"));
    }

    [Fact]
    public void RunControlPanelStartsControlExeWithJoyCpl()
    {
        Start(Pads);
        string tests = Path.GetDirectoryName(typeof(GamePadTests).Assembly.Location);
        // Moves the working directory into the program's build output before the click launches
        // control.exe.
        Environment.CurrentDirectory = Path.Combine(tests, "../../../../src/bin/Debug/net48");
        Find<Button>("button3").PerformClick();
        // Gives the launched process time to appear.
        System.Threading.Thread.Sleep(1000);
        bool started = false;
        // Each process's cmdline file separates arguments with NUL bytes, so this matches
        // control.exe followed by joy.cpl; the match is killed so its window does not outlive the
        // test.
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
        // Picks Speed, already bound on row 0, for row 1 and closes the list; row 1 must keep
        // Idle.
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
        // Hat values are hundredths of a degree: 4500 is 45°, halfway between forward and right,
        // so each gets cos 45°, 0.71.
        Poll("Hat0 4500\n");
        Assert.Equal("0.71 0 0 0.71", Values(config, names));
        // 18000 points straight back, so only B is set.
        Poll("Hat0 18000\n");
        Assert.Equal("0 1 0 0", Values(config, names));
    }
}
