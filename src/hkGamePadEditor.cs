/*
 * Runs a gamepad configuration panel. It enumerates attached DirectInput game controllers, derives
 * a list of control names from the chosen device's axes, sliders and hat switches, and shows two
 * grids: each control row binds a float variable with complement and negate flags, and each button
 * row binds press and release events. Populate is reached through the scratch-pad callbacks or a
 * combo-box change; it calls FindGamepads to pick the device and realign the config, then rebuilds
 * the grids so every config list matches ControlNames and the button count. While polling, a timer
 * calls GetData, which reads the shared m_state, refreshes the live labels, fires events on button
 * edges and writes mapped values into bound variables through CheckControls and OnControlAction.
 * Message-pump handling starts polling when recording begins for a character that uses a gamepad,
 * and stops it on other selections, on playback, or when that character's config is deleted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;
using Microsoft.DirectX.DirectInput;

namespace LanroRen
{
    public partial class hkGamePadEditor : LanroRen.hkScratchPadBase
    {
        /// <summary>
        /// Devices from the last enumeration, in enumeration order. m_currentGamePad indexes this
        /// list, and so do the combo box items unless Populate inserts a placeholder at index 0.
        /// </summary>
        private List<Device> m_gamePads = new List<Device>();
        /// <summary>
        /// Index into m_gamePads of the device bound to the config, or -1 when none matched.
        /// GetData returns at once on -1. CheckButtons indexes with it directly, so it must only
        /// run after that check.
        /// </summary>
        private int m_currentGamePad = -1;
        // 1000 is used because min/max axis values are -1000,1000
        private const int m_axisRange = 1000;
        /// <summary>
        /// Fraction of m_axisRange treated as no input. ClipToDeadZone multiplies it by 1000, so
        /// 0.125 gives 125 axis units. It is replaced by the "Gamepad.DeadZone" config value on
        /// ConfigLoaded or ConfigEdited.
        /// </summary>
        private float m_defaultDeadZone = 0.125f;
        /// <summary>
        /// Latest device snapshot stored by GetData. It is static and public, so every instance of
        /// this editor shares it, and UpdateUI, CheckButtons, CheckControls and OnControlAction all
        /// read the same snapshot within one tick.
        /// </summary>
        public static JoystickState m_state = new JoystickState();

        /// <summary>
        /// Character config captured when recording starts. GetGamepadConfig returns it while
        /// m_viewportRecording is true, and it is set back to null when playback returns to
        /// waiting.
        /// </summary>
        private hkGamepadConfig m_currCharacterGamepadConfig;
        /// <summary>
        /// Button states from the previous tick, used to detect press and release edges.
        /// FindGamepads sizes it to the picked device's button count. It is static, so all
        /// instances share one array.
        /// </summary>
        private static bool[] m_lastButtonStates;
        /// <summary>
        /// CheckControls calls OnControlAction when a current reading differs from the value stored
        /// here. For the six axes it then stores the dead-zone-clipped reading.
        /// </summary>
        public int m_prevXAxis;
        public int m_prevYAxis;
        public int m_prevZAxis;
        public int m_prevRxAxis;
        public int m_prevRyAxis;
        public int m_prevRzAxis;
        /// <summary>
        /// For the hats and sliders, CheckControls stores the raw reading rather than a clipped
        /// one.
        /// </summary>
        public int m_prevPOV0;
        public int m_prevPOV1;
        public int m_prevPOV2;
        public int m_prevPOV3;
        public int m_prevSLD0;
        public int m_prevSLD1;
        /// <summary>
        /// Counters passed by ref into UpdateControlNames. The first slider becomes Slider0, the
        /// second Slider1, and hats become POV0 through POV3 in the order they are seen.
        /// </summary>
        private int m_numSliders;
        private int m_numPOVs;
        /// <summary>
        /// True between the "Recording" and "WaitingToPlayOrScrubCache" playback messages. It
        /// decides which config GetGamepadConfig returns and keeps SelectionChange from stopping
        /// the poll.
        /// </summary>
        private bool m_viewportRecording;
        /// <summary>
        /// Guards comboBox1_SelectedIndexChanged. It is false while Populate fills the combo box
        /// and while a cancelled choice is restored, so those programmatic selection changes do not
        /// start another device switch.
        /// </summary>
        private bool m_Initialized;
        /// <summary>
        /// Latest stick-direction values written by HandleNegativePositiveMap. The XY idle variable
        /// is 1 minus the larger of these two.
        /// </summary>
        private double m_idleCurX;
        private double m_idleCurY;
        /// <summary>
        /// Result of the FindGamepads call in Populate. assignToCharacterButton_Click does nothing
        /// while this is false.
        /// </summary>
        private bool m_foundGamepad;
        /// <summary>
        /// Tracks whether the poll timer was started. ObjectsDeleted only checks the character's
        /// config while this is true.
        /// </summary>
        private bool m_pollingGamepad;

        /// <summary>
        /// Returns the config open in the scratch pad, or null when its first referenced node is
        /// not a hkGamepadConfig, because of the as-cast.
        /// </summary>
        protected hkGamepadConfig GetGamepadConfigFromScratchpad()
        {
            return m_nodeRef.QuickDeref(0) as hkGamepadConfig;
        }

        /// <summary>
        /// Follows the current character to its first Gamepad reference. Returns null when there is
        /// no current character.
        /// </summary>
        public hkGamepadConfig GetGamepadConfigFromCharacter()
        {
            hkCharacter theChar = hkDataStore.CurrentCharacter.QuickDeref(0);
            if (theChar == null) return null;

            return theChar.Gamepad.QuickDeref(0);
        }

        /// <summary>
        /// OnButtonAction, assignToCharacterButton_Click and every value mapper get their config
        /// here. During recording, event sends and flag lookups therefore use the character's
        /// config instead of the one shown in the grids.
        /// </summary>
        protected hkGamepadConfig GetGamepadConfig()
        {
            hkGamepadConfig theGamepadConfig = null;
            if (m_viewportRecording == true)
                theGamepadConfig = m_currCharacterGamepadConfig;
            else
                theGamepadConfig = GetGamepadConfigFromScratchpad();

            return theGamepadConfig;
        }

        public hkGamePadEditor()
        {
            // InitializeComponent runs first, so the grids, labels and timer exist before
            // MyOnMessage or Populate can touch them.
            InitializeComponent();
            hkMessagePump.AddReceiver(new hkMessagePump.Callback(MyOnMessage));
            // Populate is passed as both scratch-pad callbacks, so either one rebuilds the whole
            // panel from the scratch pad's config.
            Init(typeof(hkGamepadConfig), scratchPadBar, new hkScratchPadBase.Callback(Populate), new hkScratchPadBase.Callback(Populate));
        }

        /// <summary>
        /// Enumerates attached controllers into m_gamePads and picks one for the config. It first
        /// tries the saved GamePadGuid. Failing that, it takes the first device whose layout fits
        /// the config, or simply the first device when the config has no controls and no buttons.
        /// For a picked device it stores its GUID, rebuilds ControlNames with the axis ranges set,
        /// realigns variables and flags by name, and resets m_lastButtonStates. Returns false for a
        /// null config, and otherwise true once any device was enumerated, even if none was picked.
        /// </summary>
        public bool FindGamepads(hkGamepadConfig gamepadConfig)
        {
            if (gamepadConfig == null) return false;

            // Cleared first so a repeated call does not list a device twice, and so a previous
            // index cannot survive after the device is unplugged. The devices of the last
            // enumeration are released first, since new ones are created below.
            foreach (Device oldPad in m_gamePads)
            {
                oldPad.Dispose();
            }
            m_gamePads.Clear();
            bool found = false;
            // Always true here, so the remap below runs whenever a device is picked.
            bool attemptRemap = true;
            int gamePadCount = 0;
            m_currentGamePad = -1;

            // AttachedOnly keeps unplugged controllers out of the list and therefore out of the
            // combo box.
            foreach (DeviceInstance di in Manager.GetDevices(DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly))
            {
                // create a Device using this DeviceInstance 
                Device device = new Device(di.InstanceGuid);
                if (null == device)
                    return false;
                // The joystick data format is what lets GetData read CurrentJoystickState.
                device.SetDataFormat(DeviceDataFormat.Joystick);

                // Reset on every device, so both counters are zero when UpdateControls later
                // counts the picked device's sliders and hats.
                m_numPOVs = 0;
                m_numSliders = 0;

                // A match on the saved instance GUID wins; the layout test below only runs when no
                // device matched.
                if (gamepadConfig.GamePadGuid == di.InstanceGuid)
                {
                    m_currentGamePad = gamePadCount;
                }

                m_gamePads.Add(device);

                found = true;
                gamePadCount++;
            }

            // Fallback, for example when the saved pad is unplugged and another model is attached.
            // That device's control names and button count must both match the config.
            if (m_currentGamePad == -1)
            {
                // the previous assigned GamePad wasn't found, see if we have another match
                for (int i = 0; i < m_gamePads.Count; i++)
                {
                    Device device = m_gamePads[i];

                    // no configuration? accept the first device we see
                    if (((gamepadConfig.ControlNames.Count == 0) &&
                        (gamepadConfig.ButtonNames.Count == 0)) ||
                        // otherwise look for matching layout
                        CheckDeviceCompatibilityWithConfig(device, gamepadConfig))
                    {
                        // let this be the new GamePad
                        m_currentGamePad = i;
                        break;
                    }
                }
            }

            // The variables grid is hidden when controllers exist but none fits. With no
            // controllers at all it stays visible, and Populate shows "Gamepad Not Found".
            if (m_gamePads.Count > 0 && m_currentGamePad == -1)
            {
                this.variablesGrid.Hide();
            }
            else
            {
                this.variablesGrid.Show();
            }

            if (m_gamePads.Count > 0)
            {
                if (m_currentGamePad >= 0)
                {
                    // Rebinds the config to the picked device, so the next call finds it by GUID
                    // straight away.
                    gamepadConfig.GamePadGuid = m_gamePads[m_currentGamePad].DeviceInformation.InstanceGuid;

                    Device device = m_gamePads[m_currentGamePad];

                    // get the device information of the currently selected GamePad
                    DeviceCaps gamePadCaps = device.Caps;

                    // The new array is all false, so a button already held when the device is
                    // picked fires a press event on the first tick.
                    m_lastButtonStates = new bool[gamePadCaps.NumberButtons];
                    // Copied before UpdateControls clears ControlNames, because
                    // RemapConfigToNewGamepad needs the old names to find each control's previous
                    // row.
                    List<string> oldMapping = new List<string>();
                    oldMapping.AddRange(gamepadConfig.ControlNames);

                    // update the controls in the gamepad config, set the ranges, and update the controls list box
                    UpdateControls(gamepadConfig, device);

                    if (attemptRemap == true)
                    {
                        // after we update the controls, we need to remap the rows of the variables datagridview to their controls
                        // since the control list may have changed order
                        RemapConfigToNewGamepad(gamepadConfig, ref oldMapping);
                    }

                    // When the call comes from Populate, eventsGrid.ClearAll runs right after, and
                    // Populate then adds its own rows.
                    this.eventsGrid.Rows.Add(gamePadCaps.NumberButtons);
                }
            }
            return found;
        }

        /// <summary>
        /// True only when the layout manager's "Scratch Pad" control is this instance. Leaving
        /// recording uses this to keep polling while the panel is on screen.
        /// </summary>
        bool ShowingInScratchPad()
        {
            Control foundControl = hkLayoutManager.FindControl("Scratch Pad");

            if (foundControl != this)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds config.ControlNames from the device's objects in enumeration order and gives
        /// every axis a range of -1000 to 1000, which every mapper divides by. "XY idle" is
        /// appended last, and HandleNegativePositiveMap relies on that when it reads the final
        /// variable row.
        /// </summary>
        void UpdateControls(hkGamepadConfig config, Device applicationDevice)
        {
            if (config == null)
                return;

            // Undo recording is switched off while the names are rebuilt, so the rebuild never
            // becomes an undo step.
            hkUndoSystem.Disable();
            config.ControlNames.Clear();
            hkList<string> controlNames = config.ControlNames;
            
            foreach (DeviceObjectInstance d in applicationDevice.Objects)
            {
                // For axes that are returned, set the DIPROP_RANGE property for the
                // enumerated axis in order to scale min/max values
                if (0 != (d.ObjectId & (int)DeviceObjectTypeFlags.Axis))
                {
                    // After this call, for example, a stick held fully left reads -1000 and a
                    // centred stick reads about 0, whatever the hardware's native units are.
                    applicationDevice.Properties.SetRange(ParameterHow.ById,
                                                          d.ObjectId,
                                                          new InputRange(-m_axisRange, m_axisRange));
                }
                // The counters go in by ref so the second slider or hat found gets the next index.
                UpdateControlNames(d, ref controlNames, ref m_numPOVs, ref m_numSliders);
            }

            hkUndoSystem.Disable();
            // if there is a configuration, add the XY idle axis
            if ((config.ControlNames != null) && (!config.ControlNames.Contains("XY idle")))
            {
                // The Contains check keeps "XY idle" from being added twice. Being last, its row
                // is always ControlNames.Count - 1.
                config.ControlNames.Add("XY idle");
            }
            hkUndoSystem.Enable();
        }

        /// <summary>
        /// Rebuilds Variables, ComplementChecklist and NegateChecklist so that row i again belongs
        /// to ControlNames[i]. Each control's old variable and flags are found by name in
        /// oldMapping. For example, if the new device enumerates YAxis first, YAxis moves to row 0
        /// and keeps the variable and flags it had at its old row. All the changes form one undo
        /// group.
        /// </summary>
        private void RemapConfigToNewGamepad(hkGamepadConfig config, ref List<string> oldMapping)
        {
            // previously, we will have saved the variables, complement and negate checks
            List<hkFloatVariable> oldVariables = config.Variables.DerefAllToList();
            // The old lists are copied before they are cleared below.
            List<bool> oldComplementChecklist = new List<bool>();
            oldComplementChecklist.AddRange(config.ComplementChecklist);
            List<bool> oldNegateChecklist = new List<bool>();
            oldNegateChecklist.AddRange(config.NegateChecklist);

            // clear the config of variables, complement and negate checks
            hkUndoSystem.BeginGroup("Remap Gamepad Controls");
            config.Variables.ClearRefs();
            config.ComplementChecklist.Clear();
            config.NegateChecklist.Clear();

            // add the original controls back so that they match their indices as the order of controls may have changed between gamepads
            for (int i = 0; i < config.ControlNames.Count; i++)
            {
                string control = config.ControlNames[i];
                int idx = oldMapping.IndexOf(control);
                // The bound check covers a config whose old variable list was shorter than its old
                // name list.
                if ((idx != -1) && (idx < oldVariables.Count))
                {
                    if (oldVariables[idx] != null)
                    {
                        // Keeps this control's previous variable binding at its new row.
                        config.Variables.AddRef(oldVariables[idx].ParentNodes);
                    }
                    else
                    {
                        config.Variables.AddRef(null);
                    }
                    // The flag lists can be shorter than the name list, and a missing flag becomes
                    // false.
                    if (idx < oldComplementChecklist.Count)
                    {
                        config.ComplementChecklist.Add(oldComplementChecklist[idx]);
                    }
                    else
                    {
                        config.ComplementChecklist.Add(false);
                    }
                    if (idx < oldNegateChecklist.Count)
                    {
                        config.NegateChecklist.Add(oldNegateChecklist[idx]);
                    }
                    else
                    {
                        config.NegateChecklist.Add(false);
                    }
                    continue;
                }
                // A control with no old row gets no variable and both flags false, which keeps all
                // three lists as long as ControlNames.
                config.Variables.AddRef(null);
                config.ComplementChecklist.Add(false);
                config.NegateChecklist.Add(false);
            }

            hkUndoSystem.EndGroup("Remap Gamepad Controls");
        }

        /// <summary>
        /// Builds the names this device would produce, adding "XY idle", and accepts the device
        /// only if three things hold: the name count matches the config's, the button count matches
        /// ButtonNames, and every config name is present. A temporary list and local counters leave
        /// the config and fields untouched. For example, a config built from a pad with two hats
        /// has five names more than a one-hat device, so the counts differ and it returns false.
        /// </summary>
        private bool CheckDeviceCompatibilityWithConfig(Device device, hkGamepadConfig gamepadConfig)
        {
            if (gamepadConfig == null)
                return false;

            // is this config compatible with this gamepad

            // create a temp version of the control names
            hkList<string> controlNames = new hkList<string>();

            // Local counters number this device's sliders and hats from zero without touching
            // m_numPOVs or m_numSliders.
            int numPOVsTmp = 0, numSlidersTmp = 0;
            foreach (DeviceObjectInstance d in device.Objects)
            {
                UpdateControlNames(d, ref controlNames, ref numPOVsTmp, ref numSlidersTmp);
            }

            hkUndoSystem.Disable();
            if (!(controlNames.Contains("XY idle")))
            {
                controlNames.Add("XY idle");
            }
            hkUndoSystem.Enable();

            // The order of names is not compared, because RemapConfigToNewGamepad realigns rows by
            // name afterwards.
            if (controlNames.Count != gamepadConfig.ControlNames.Count)
                return false;

            // A config whose ButtonNames were written for a pad with a different button count is
            // rejected here.
            if (gamepadConfig.ButtonNames.Count != device.Caps.NumberButtons)
                return false;

            bool compatible = true;
            foreach (string ctrl in gamepadConfig.ControlNames)
            {
                if (controlNames.Contains(ctrl) == false)
                {
                    compatible = false;
                    break;
                }
            }

            return compatible;
        }

        /// <summary>
        /// Performs one poll step. It polls the device, acquires it when it is not acquired or was
        /// lost, stores CurrentJoystickState in m_state, then updates the labels, button edges and
        /// control variables in that order. It returns without changes when the index is -1, the
        /// list is empty, acquiring fails or the state cannot be read. timer1_Tick calls it every
        /// 40 ms while polling.
        /// </summary>
        public void GetData(int gamePadNum)
        {
            Device applicationDevice = null;

            if (-1 == gamePadNum)
                return;

            if (m_gamePads.Count > 0)
            {
                // gamePadNum comes from m_currentGamePad, and only -1 is checked, so it must be a
                // valid index into m_gamePads.
                applicationDevice = m_gamePads[gamePadNum];
            }

            if (null == applicationDevice)
                return;

            // Poll the device for info.
            try
            {
                // A device that is not acquired yet makes Poll throw, so the first tick normally
                // acquires it in the handler below.
                applicationDevice.Poll();
            }
            catch (InputException dix)
            {
                // Check to see if either the app
                // needs to acquire the device, or
                // if the app lost the device to another
                // process.
                if ((dix is NotAcquiredException) ||
                    (dix is InputLostException))
                {
                    // Acquire the device.
                    try
                    {
                        // After a successful Acquire the code goes on to read the state in this
                        // same tick without polling again. Other input errors from Poll also go on
                        // to the read.
                        applicationDevice.Acquire();
                    }
                    catch (InputException)
                    {
                        // Failed to acquire the device.
                        // This could be because the app
                        // doesn't have focus.
                        return;
                    }
                }
            }

            // Get the state of the device.
            try
            {
                // When the read fails, m_state keeps the previous snapshot and nothing updates
                // this tick.
                m_state = applicationDevice.CurrentJoystickState;
            }
            catch (InputException)
            {
                // Couldn't get the device state. Just
                // return for now.
                return;
            }

            // The three steps below all read the snapshot just stored.
            UpdateUI();
            CheckButtons();
            CheckControls();
        }

        /// <summary>
        /// Called on each edge found by CheckButtons. It selects the button's row in the events
        /// grid and, when an event is bound, sends it as "EventRequest" through the message pump.
        /// </summary>
        private void OnButtonAction(int buttonid, bool buttonPress)
        {
            // During recording this is the character's config, so its events are the ones sent.
            hkGamepadConfig theGamepadConfig = GetGamepadConfig();

            if (theGamepadConfig == null)
            {
                // nothing to do
                return;
            }

            // choose the button both to select and make one appear in the grid if there is an associated event
            eventsGrid[0, buttonid].Selected = true;

            hkEvent theEvent = null;
            if (buttonPress)
            {
                theEvent = theGamepadConfig.ButtonPressEvents.Deref(buttonid);
            }
            else
            {
                theEvent = theGamepadConfig.ButtonReleaseEvents.Deref(buttonid);
            }

            // A button with a null reference only selects its row.
            if (theEvent != null)
            {
                hkMessagePump.Send(this, "EventRequest", theEvent, null, null);
            }
        }

        /// <summary>
        /// Detects edges by comparing each button's high bit with m_lastButtonStates. A change from
        /// up to down fires a press, a change from down to up fires a release, and the stored state
        /// is then updated. A button held for many ticks therefore fires its press only once.
        /// </summary>
        private void CheckButtons()
        {
            // get the device information of the currently selected GamePad
            Device device = m_gamePads[m_currentGamePad];            
            DeviceCaps gamePadCaps = device.Caps;
            // The loop is bounded by the device's caps, the same count FindGamepads used to size
            // m_lastButtonStates.
            int buttonCount = gamePadCaps.NumberButtons;
            
            // Check the state of all buttons
            byte[] buttons = m_state.GetButtons();
            for (int i = 0; i < buttonCount; i++)
            {
                // If the button is pressed now
                if ((buttons[i] & 0x80) != 0)
                {
                    // If the button was not pressed before, fire the press action
                    if (m_lastButtonStates[i] == false)
                    {
                        OnButtonAction(i, true);
                        m_lastButtonStates[i] = true;
                    }
                }

                // If the button is not pressed now
                if ((buttons[i] & 0x80) == 0)
                {
                    // If the button was pressed before, fire the release action
                    if (m_lastButtonStates[i] == true)
                    {
                        OnButtonAction(i, false);
                        m_lastButtonStates[i] = false;
                    }
                }
            }
        }

        /// <summary>
        /// Maps one named control's reading onto the variable bound at its row, where the row is
        /// the name's index in ControlNames, and updates that control's label. Axes are dead-zone
        /// clipped first. XAxis and YAxis also drive their two direction rows and XY idle. Sliders
        /// go in raw, and hats go to POVMap. Undo is off while values are written, and
        /// FixGraphsAtEndOfUndoBlock runs before undo is turned back on.
        /// </summary>
        private void OnControlAction(string ctrl)
        {
            hkGamepadConfig theGamepadConfig = GetGamepadConfig();
            if (theGamepadConfig == null)
            {   // nothing to do
                return;
            }

            hkFloatVariable theVar = null;

            // The index is -1 when the device lacks this control, and theVar then stays null.
            int rowIndex = theGamepadConfig.ControlNames.IndexOf(ctrl);
            if (rowIndex != -1)
            {
                theVar = theGamepadConfig.Variables.QuickDeref(rowIndex);
            }

            // Fetched once here because the slider and hat cases below index into these arrays.
            int[] pov = m_state.GetPointOfView();
            int[] slider = m_state.GetSlider();

            hkUndoSystem.Disable();
            int val = 0;
            switch (ctrl)
            {
                case "XAxis":
                    // Worked example: a raw reading of 562 with a 125 dead zone clips to 499. For
                    // a variable ranging 0 to 1, ValueMap then gives (0·501 + 1·1499)/2000 ≈ 0.75.
                    val = ClipToDeadZone(m_state.X);

                    if (theVar != null)
                    {
                        theVar.Value = ValueMap(rowIndex, val, theVar.MinFloatValue, theVar.MaxFloatValue, m_axisRange);
                        theVar.PushCurrentValue();
                        // Zero is handled separately because the "#.##" format prints nothing for
                        // 0. Other values lose their leading zero, for example 0.75 shows as
                        // ".75".
                        xAxisVar_label.Text = theVar.Value == 0 ? "0" : theVar.Value.ToString("#.##");
                    }

                    // This runs even when the main X row has no variable, because the Right and
                    // Left rows have their own bindings. Its labels show the clipped reading split
                    // by sign.
                    HandleNegativePositiveMap(theVar, rowIndex, val, m_axisRange, "x");
                    break;

                case "YAxis":
                    val = ClipToDeadZone(m_state.Y);

                    if (theVar != null)
                    {
                        theVar.Value = ValueMap(rowIndex, val, theVar.MinFloatValue, theVar.MaxFloatValue, m_axisRange);
                        theVar.PushCurrentValue();
                        yAxisVar_label.Text = theVar.Value == 0 ? "0" : theVar.Value.ToString("#.##");
                    }
                    // "y" swaps the sign roles inside HandleNegativePositiveMap, so negative Y
                    // readings feed the Forward row.
                    HandleNegativePositiveMap(theVar, rowIndex, val, m_axisRange, "y");
                    break;

                case "ZAxis":
                    val = ClipToDeadZone(m_state.Z);

                    if (theVar != null)
                    {
                        theVar.Value = ValueMap(rowIndex, val, theVar.MinFloatValue, theVar.MaxFloatValue, m_axisRange);
                        theVar.PushCurrentValue();
                        zAxisVar_label.Text = theVar.Value == 0 ? "0" : theVar.Value.ToString("#.##");
                    }
                    break;

                case "RxAxis":
                    val = ClipToDeadZone(m_state.Rx);

                    if (theVar != null)
                    {
                        theVar.Value = ValueMap(rowIndex, val, theVar.MinFloatValue, theVar.MaxFloatValue, m_axisRange);
                        theVar.PushCurrentValue();
                        RxAxisVar_label.Text = theVar.Value == 0 ? "0" : theVar.Value.ToString("#.##");
                    }
                    break;

                case "RyAxis":
                    val = ClipToDeadZone(m_state.Ry);

                    if (theVar != null)
                    {
                        theVar.Value = ValueMap(rowIndex, val, theVar.MinFloatValue, theVar.MaxFloatValue, m_axisRange);
                        theVar.PushCurrentValue();
                        RyAxisVar_label.Text = theVar.Value == 0 ? "0" : theVar.Value.ToString("#.##");
                    }
                    break;

                case "RzAxis":
                    val = ClipToDeadZone(m_state.Rz);

                    if (theVar != null)
                    {
                        theVar.Value = ValueMap(rowIndex, val, theVar.MinFloatValue, theVar.MaxFloatValue, m_axisRange);
                        theVar.PushCurrentValue();
                        RzAxisVar_label.Text = theVar.Value == 0 ? "0" : theVar.Value.ToString("#.##");
                    }
                    break;

                case "Slider0":
                    if (theVar != null)
                    {
                        // Sliders are not dead-zone clipped. The raw reading is mapped with the
                        // same ±1000 range as the axes.
                        theVar.Value = ValueMap(rowIndex, slider[0], theVar.MinFloatValue, theVar.MaxFloatValue, m_axisRange);
                        theVar.PushCurrentValue();
                    }
                    break;

                case "Slider1":
                    if (theVar != null)
                    {
                        theVar.Value = ValueMap(rowIndex, slider[1], theVar.MinFloatValue, theVar.MaxFloatValue, m_axisRange);
                        theVar.PushCurrentValue();
                    }
                    break;

                case "POV0":
                    // The hat index only decides whether labels update, since only POV0 has
                    // labels. rowIndex is the hat's main row, and its four direction rows follow
                    // it.
                    POVMap(theVar, 0, rowIndex, pov[0]);
                    break;

                case "POV1":
                    POVMap(theVar, 1, rowIndex, pov[1]);
                    break;

                case "POV2":
                    POVMap(theVar, 2, rowIndex, pov[2]);
                    break;

                case "POV3":
                    POVMap(theVar, 3, rowIndex, pov[3]);
                    break;
            } // switch
            // Graph updates for the values written above are finished before undo is enabled
            // again.
            hkDataStore.FixGraphsAtEndOfUndoBlock(null);
            hkUndoSystem.Enable();
        }

        /// <summary>
        /// Compares the snapshot with the stored readings and calls OnControlAction for each one
        /// that changed. The order is fixed: six axes, then two sliders, then four hats. Readings
        /// for controls the device lacks are compared too, and OnControlAction then finds no row
        /// for them.
        /// </summary>
        private void CheckControls()
        {
            if (m_state.X != m_prevXAxis)
            {
                OnControlAction("XAxis");
                // The clipped value is stored after OnControlAction, so the mapping itself always
                // reads straight from m_state.
                m_prevXAxis = ClipToDeadZone(m_state.X);
            }
            if (m_state.Y != m_prevYAxis)
            {
                OnControlAction("YAxis");
                m_prevYAxis = ClipToDeadZone(m_state.Y);
            }
            if (m_state.Z != m_prevZAxis)
            {
                OnControlAction("ZAxis");
                m_prevZAxis = ClipToDeadZone(m_state.Z);
            }
            if (m_state.Rx != m_prevRxAxis)
            {
                OnControlAction("RxAxis");
                m_prevRxAxis = ClipToDeadZone(m_state.Rx);
            }
            if (m_state.Ry != m_prevRyAxis)
            {
                OnControlAction("RyAxis");
                m_prevRyAxis = ClipToDeadZone(m_state.Ry);
            }
            if (m_state.Rz != m_prevRzAxis)
            {
                OnControlAction("RzAxis");
                m_prevRzAxis = ClipToDeadZone(m_state.Rz);
            }

            // DirectInput's joystick state always carries two slider entries and four hat entries,
            // so indexes 0 to 1 and 0 to 3 below exist for any device.
            int[] slider = m_state.GetSlider();
            if (slider[0] != m_prevSLD0)
            {
                OnControlAction("Slider0");
                m_prevSLD0 = slider[0];
            }
            if (slider[1] != m_prevSLD1)
            {
                OnControlAction("Slider1");
                m_prevSLD1 = slider[1];
            }

            int[] pov = m_state.GetPointOfView();
            if (pov[0] != m_prevPOV0)
            {
                OnControlAction("POV0");
                m_prevPOV0 = pov[0];
            }
            if (pov[1] != m_prevPOV1)
            {
                OnControlAction("POV1");
                m_prevPOV1 = pov[1];
            }
            if (pov[2] != m_prevPOV2)
            {
                OnControlAction("POV2");
                m_prevPOV2 = pov[2];
            }
            if (pov[3] != m_prevPOV3)
            {
                OnControlAction("POV3");
                m_prevPOV3 = pov[3];
            }
        }

        private void UpdateUI()
        {
            string buttonString = null;

            // The raw-state column shows clipped values, so it matches what the mappers receive.
            labelXAxis.Text = ClipToDeadZone(m_state.X).ToString();
            labelYAxis.Text = ClipToDeadZone(m_state.Y).ToString();
            labelZAxis.Text = ClipToDeadZone(m_state.Z).ToString();
            labelXRotation.Text = ClipToDeadZone(m_state.Rx).ToString();
            labelYRotation.Text = ClipToDeadZone(m_state.Ry).ToString();
            labelZRotation.Text = ClipToDeadZone(m_state.Rz).ToString();
            int[] pov = m_state.GetPointOfView();
            labelPOV0.Text = pov[0].ToString();

            byte[] buttons = m_state.GetButtons();
            int buttonNumber = 0;
            // Builds a string of held buttons, for example "01 10 " when buttons 1 and 10 are
            // down. With none held the string stays null, and the label ends up empty.
            foreach (byte button in buttons)
            {
                if ((button & 0x80) != 0)
                {
                    // buttonNumber counts every entry in the state's button array, not only the buttons
                    // the device has.
                    buttonString += buttonNumber.ToString("00 ");
                }
                buttonNumber++;
            }
            labelButtons.Text = buttonString;
        }

        /// <summary>
        /// Given they control name and the device object instance the control is associated with
        /// infer the control type and fill in corresponding control names
        /// </summary>
        public void UpdateControlNames(DeviceObjectInstance d, ref hkList<string> controlNames, ref int numPovs, ref int numSliders)
        {
            // Adds the names for one device object, each family once. An X axis adds XAxis, "XAxis
            // Right" and "XAxis Left". A Y axis adds YAxis, Forward and Backward. Z and the three
            // rotations add one name each. The first two sliders and first four hats get indexed
            // names, and each hat also gets four direction names. Direction names always directly
            // follow their main name; HandleNegativePositiveMap (row+1, row+2) and POVMap (row+1
            // to row+4) depend on that order.
            if (controlNames == null)
                return;

            // Undo recording is off because controlNames may be the config's own list.
            hkUndoSystem.Disable();

            // The Contains test means a second object reporting the X type adds nothing more.
            if ((ObjectTypeGuid.XAxis == d.ObjectType) &&
                (!controlNames.Contains("XAxis")))
            {
                controlNames.Add("XAxis");
                controlNames.Add("XAxis Right");
                controlNames.Add("XAxis Left");
            }

            if ((ObjectTypeGuid.YAxis == d.ObjectType) &&
                (!controlNames.Contains("YAxis")))
            {
                controlNames.Add("YAxis");
                controlNames.Add("YAxis Forward");
                controlNames.Add("YAxis Backward");
            }

            if ((ObjectTypeGuid.ZAxis == d.ObjectType) &&
                (!controlNames.Contains("ZAxis")))
            {
                controlNames.Add("ZAxis");
            }
            if ((ObjectTypeGuid.RxAxis == d.ObjectType) &&
                (!controlNames.Contains("RxAxis")))
            {
                controlNames.Add("RxAxis");
            }
            if ((ObjectTypeGuid.RyAxis == d.ObjectType) &&
                (!controlNames.Contains("RyAxis")))
            {
                controlNames.Add("RyAxis");
            }
            if ((ObjectTypeGuid.RzAxis == d.ObjectType) &&
                (!controlNames.Contains("RzAxis")))
            {
                controlNames.Add("RzAxis");
            }

            // Sliders are numbered by the counter, not by the object. A device with two sliders
            // gets Slider0 and then Slider1. A third slider matches no case, so it gets no name
            // and the counter stops at 2.
            if (ObjectTypeGuid.Slider == d.ObjectType)
            {
                switch (numSliders)
                {
                    case 0:
                        if (!controlNames.Contains("Slider0"))
                        {
                            controlNames.Add("Slider0");
                        }
                        numSliders++;
                        break;

                    case 1:
                        if (!controlNames.Contains("Slider1"))
                        {
                            controlNames.Add("Slider1");
                        }
                        numSliders++;
                        break;
                }
            }

            if (ObjectTypeGuid.PointOfView == d.ObjectType)
            {
                // For example, a second hat makes POV1 and its four direction names, appended in
                // the order Forward, Backward, Left, Right. A fifth hat matches no case and is
                // ignored.
                switch (numPovs)
                {
                    case 0:
                        if (!controlNames.Contains("POV0"))
                        {
                            controlNames.Add("POV0");
                            controlNames.Add("POV0_Forward");
                            controlNames.Add("POV0_Backward");
                            controlNames.Add("POV0_Left");
                            controlNames.Add("POV0_Right");
                        }
                        ++numPovs;
                        break;

                    case 1:
                        if (!controlNames.Contains("POV1"))
                        {
                            controlNames.Add("POV1");
                            controlNames.Add("POV1_Forward");
                            controlNames.Add("POV1_Backward");
                            controlNames.Add("POV1_Left");
                            controlNames.Add("POV1_Right");
                        }                            
                        ++numPovs;
                        break;

                    case 2:
                        if (!controlNames.Contains("POV2"))
                        {
                            controlNames.Add("POV2");
                            controlNames.Add("POV2_Forward");
                            controlNames.Add("POV2_Backward");
                            controlNames.Add("POV2_Left");
                            controlNames.Add("POV2_Right");
                        }                            
                        ++numPovs;
                        break;

                    case 3:
                        if (!controlNames.Contains("POV3"))
                        {
                            controlNames.Add("POV3");
                            controlNames.Add("POV3_Forward");
                            controlNames.Add("POV3_Backward");
                            controlNames.Add("POV3_Left");
                            controlNames.Add("POV3_Right");
                        }                            
                        ++numPovs;
                        break;
                }
            }
            hkUndoSystem.Enable();
        }

        /// <summary>
        /// Clears the variable binding of the current variables row. This works whether the name
        /// cell or the variable cell is current; the flag columns do nothing. The editor shows
        /// "(none)" and the row's reference becomes null as one undoable "Remove Variable" step.
        /// OnGlobalKeyDown also calls this for Delete and Backspace.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {   //variable remove button
            if (variablesGrid.CurrentCell == null)
                return;

            int rowIndex = variablesGrid.CurrentCell.RowIndex;
            int colIndex = variablesGrid.CurrentCell.ColumnIndex;

            hkObjectEllipsis ell = null;
            if (colIndex == 0)
            {
                // From the name column, the row's variable editor is found in column 1.
                ell = variablesGrid.GetControl(colIndex + 1, rowIndex) as hkObjectEllipsis;
            }
            else if (colIndex == 1)
            {
                ell = variablesGrid.GetControl(colIndex, rowIndex) as hkObjectEllipsis;
            }

            if (ell != null)
            {
                hkUndoSystem.BeginGroup("Remove Variable");
                ell.Text = "(none)";
                ell.TheRef.SetRef(rowIndex, null);
                hkUndoSystem.EndGroup("Remove Variable");
            }
        }

        /// <summary>
        /// On the Button column, clears both the press and the release event of that row. On either
        /// event column, clears only that column's event. Each clear is its own undo group.
        /// OnGlobalKeyDown also calls this for Delete and Backspace.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {   // event remove button
            if (this.eventsGrid.CurrentCell == null)
                return;
            int rowIndex = this.eventsGrid.CurrentCell.RowIndex;
            int colIndex = this.eventsGrid.CurrentCell.ColumnIndex;

            if (colIndex == 0)
            {
                // Columns 1 and 2 hold the press and release editors that Populate adds for each
                // button row.
                for (int i = 1; i < 3; i++)
                {
                    hkObjectEllipsis ell = this.eventsGrid.GetControl(i, rowIndex) as hkObjectEllipsis;
                    hkUndoSystem.BeginGroup("tmp");
                    ell.Text = "(none)";
                    ell.TheRef.SetRef(rowIndex, null);
                    hkUndoSystem.EndGroup("tmp");
                }
            }
            else
            {
                    hkObjectEllipsis ell = this.eventsGrid.GetControl(colIndex, rowIndex) as hkObjectEllipsis;
                    hkUndoSystem.BeginGroup("tmp");
                    ell.Text = "(none)";
                    ell.TheRef.SetRef(rowIndex, null);
                    hkUndoSystem.EndGroup("tmp");
            }
        }
        
        /// <summary>
        /// Takes the value sent by a joystick axis (which was mapped to the range of -1000 to 1000) and remaps
        /// it to a float that ranges as specified by the min and max float variable values in the axis -> variable map.
        /// </summary>
        private float ValueMap(int rowindex, float value, float varStart, float varEnd, int axisRange)
        {
            // Maps -1000 to 1000 linearly onto varStart to varEnd, then applies the row's
            // complement and negate flags. For a range 0 to 50: -1000 gives 0, 0 gives 25, and
            // 1000 gives 50. The flags come from GetGamepadConfig, so during recording they are
            // the character's config's flags.
            hkGamepadConfig theGamepadConfig = GetGamepadConfig();
            float val = 0;

            // remap the joystick axis values (-1000,1000) to the range specified by the user (for
            // example, they say max acceptable value is 50, min is 0.) for complement (min is 50
            // and max is zero, rather than the other way around), we treat it as a negative number
            // (-50 is the min and 0 is the max, and the numbers negated)
            val = (varStart * (axisRange - value) + varEnd * (axisRange + value)) / (2 * axisRange);

            // if the complement check box is checked, subtract the value from the max
            // in effect, if the value was really a negative value, this will make it positive (for example (max 0, min -50) -> (max 50, min 0);
            // this true also if the value was -30, it would remap it to 50-30 = 20
            if (theGamepadConfig.ComplementChecklist[rowindex])
            {
                // This swaps the ends of the range. For 0 to 50, a value of 10 becomes 50 - (10 -
                // 0) = 40.
                val = varEnd - (val - varStart);
            }

            // if negate is checked, multiply value by -1, as above, this will flip the values around (-50 -> 50, 50 -> -50)
            if (theGamepadConfig.NegateChecklist[rowindex])
            {
                // Negate is applied after complement, so with both flags set, 10 in a 0 to 50
                // range ends as -40.
                val *= -1;
            }

            return val;
        }

        /// <summary>
        /// Readings inside ±deadZone become 0. Readings outside are rescaled so the edge of the
        /// dead zone maps to 0 and full deflection still maps to ±1000. With a 125 dead zone: 100
        /// gives 0, 562 gives (562-125)/875·1000 = 499 after truncation, and -1000 gives -1000. A
        /// dead zone of 0 returns every value unchanged.
        /// </summary>
        private int ClipToDeadZone(int value)
        {
            // compute dead zone in axis units
            int deadZone = (int)(m_defaultDeadZone * m_axisRange);

            // The comparison is strict, so exactly 125 is not zeroed here but still rescales to 0
            // below.
            if (Math.Abs(value) < deadZone)
            {
                value = 0;
            }
            else
            {
                // The dead zone is subtracted toward zero on either side, for example -562 becomes
                // -437.
                int amountAboveDeadZone = value - ((value < 0) ? -deadZone : deadZone);
                float normalized = ((float)amountAboveDeadZone / (m_axisRange - deadZone));

                // The int cast truncates toward zero, which is why 499.43 becomes 499.
                value = (int)(m_axisRange * normalized);
            }
            return value;
        }

        /// <summary>
        /// Drives the two direction rows after the XAxis or YAxis main row, and the XY idle row.
        /// For x, row+1 (Right) uses PlusMap and row+2 (Left) uses NegativeMap. For y this is
        /// swapped: row+1 (Forward) uses NegativeMap and row+2 (Backward) uses PlusMap, so a
        /// negative Y reading counts as forward. The labels show the clipped reading split by sign.
        /// </summary>
        private void HandleNegativePositiveMap(hkFloatVariable theVar, int rowindex, int value, int axisRange, string axis)
        {
            hkGamepadConfig theGamepadConfig = GetGamepadConfig();

            // Offsets follow the name order from UpdateControlNames: the positive-side name first,
            // then the other.
            int plusOffset = rowindex + 1;
            int negativeOffset = rowindex + 2;
            int posDisp = 0;
            int negDisp = 0;

            if (axis == "x")
            {           
                if (value >= 0)
                {
                    posDisp = value;
                    negDisp = 0;
                }
                if (value < 0)
                {
                    negDisp = value;
                    posDisp = 0;
                }
                xRightGP_label.Text = "" + posDisp;
                xLeftGP_label.Text = "" + negDisp;
            }
            // For y, a positive reading goes to the Backward label and a negative one to the
            // Forward label.
            if (axis == "y")
            {
                if (value >= 0)
                {
                    negDisp = value;
                    posDisp = 0;
                }
                if (value < 0)
                {
                    posDisp = value;
                    negDisp = 0;
                }
                yForwardGP_label.Text = "" + posDisp;
                yBackGP_label.Text = "" + negDisp;
            }
            // A direction row without a variable is skipped, and it also keeps the XY idle row
            // from updating below.
            hkFloatVariable plusVar = theGamepadConfig.Variables.QuickDeref(plusOffset);
            if (plusVar != null)
            {
                if (axis == "x")
                {
                    plusVar.Value = PlusMap(plusOffset, value, plusVar.MinFloatValue, plusVar.MaxFloatValue, axisRange);
                    plusVar.PushCurrentValue();
                    // The plus side always sets the idle value, and the negative side below
                    // overwrites it only when nonzero. Example: x = 500 with both ranges 0 to 1
                    // gives Right 0.5 and Left 0, so m_idleCurX stays 0.5.
                    m_idleCurX = plusVar.Value;
                    xRightVar_label.Text = plusVar.Value == 0 ? "0" : plusVar.Value.ToString("#.##");
                }
                else if (axis == "y")
                {
                    plusVar.Value = NegativeMap(plusOffset, value, plusVar.MinFloatValue, plusVar.MaxFloatValue, axisRange);
                    plusVar.PushCurrentValue();
                    m_idleCurY = plusVar.Value;
                    yForwardVar_label.Text = plusVar.Value == 0 ? "0" : plusVar.Value.ToString("#.##");
                }
            }

            hkFloatVariable negativeVar = theGamepadConfig.Variables.QuickDeref(negativeOffset);
            if (negativeVar != null)
            {
                if (axis == "x")
                {
                    negativeVar.Value = NegativeMap(negativeOffset, value, negativeVar.MinFloatValue, negativeVar.MaxFloatValue, axisRange);
                    negativeVar.PushCurrentValue();
                    if (negativeVar.Value != 0) m_idleCurX = negativeVar.Value;
                    xLeftVar_label.Text = negativeVar.Value == 0 ? "0" : negativeVar.Value.ToString("#.##");
                }
                else if (axis == "y")
                {
                    negativeVar.Value = PlusMap(negativeOffset, value, negativeVar.MinFloatValue, negativeVar.MaxFloatValue, axisRange);
                    negativeVar.PushCurrentValue();
                    if (negativeVar.Value != 0) m_idleCurY = negativeVar.Value;
                    yBackVar_label.Text = negativeVar.Value == 0 ? "0" : negativeVar.Value.ToString("#.##");
                }
            }

            // The last row is XY idle because UpdateControls always appends it last.
            hkFloatVariable xyIdleVar = theGamepadConfig.Variables.QuickDeref(theGamepadConfig.ControlNames.Count - 1);
            if ((xyIdleVar != null) && (plusVar != null) && (negativeVar != null))
            {
                // Example: m_idleCurX 0.5 and m_idleCurY 0.2 give XY idle = 1 - 0.5 = 0.5. The
                // stick fully pushed on a 0 to 1 range gives 0.
                xyIdleVar.Value = 1 - Math.Max(m_idleCurX, m_idleCurY);
                xyIdleVar.PushCurrentValue();
                xyIdle_label.Text = xyIdleVar.Value == 0 ? "0" : xyIdleVar.Value.ToString("#.##");
            }
        }

        /// <summary>
        /// Maps only the positive half of the axis: 0 to 1000 goes onto varMin to varMax, then the
        /// flags apply. For a range 0 to 1, 250 gives 0.25.
        /// </summary>
        private float PlusMap(int rowindex, float value, float varMin, float varMax, int axisRange)
        {
            hkGamepadConfig theGamepadConfig = GetGamepadConfig();
            float val = varMin + value * (varMax - varMin) / axisRange;
            // A negative reading returns varMin directly, without the complement and negate steps,
            // so the idle side of a split axis always rests at its minimum.
            if (value < 0)
            {
                return varMin;
            }

            // if the complement check box is checked, subtract the value from the max
            // in effect, if the value was really a negative value, this will make it positive (for example (max 0, min -50) -> (max 50, min 0);
            // this true also if the value was -30, it would remap it to 50-30 = 20
            if (theGamepadConfig.ComplementChecklist[rowindex])
            {
                val = varMax - (val - varMin);
            }

            // if negate is checked, multiply value by -1, as above, this will flip the values around (-50 -> 50, 50 -> -50)
            if (theGamepadConfig.NegateChecklist[rowindex])
            {
                val *= -1;
            }
            return val;
        }

        /// <summary>
        /// Mirror of PlusMap for the negative half: 0 to -1000 goes onto varMin to varMax by
        /// dividing by -1000. For a range 0 to 1, -250 gives 0 + (-250)(1)/(-1000) = 0.25.
        /// </summary>
        private float NegativeMap(int rowindex, float value, float varMin, float varMax, int axisRange)
        {
            hkGamepadConfig theGamepadConfig = GetGamepadConfig();
            float val = varMin + value * (varMax - varMin) / -axisRange;
            // A positive reading returns varMin without the flag steps. Zero is computed normally
            // and also gives varMin.
            if (value > 0)
            {
                return varMin;
            }

            // if the complement check box is checked, subtract the value from the max
            // in effect, if the value was really a negative value, this will make it positive (for example (max 0, min -50) -> (max 50, min 0);
            // this true also if the value was -30, it would remap it to 50-30 = 20
            if (theGamepadConfig.ComplementChecklist[rowindex])
            {
                val = varMax - (val - varMin);
            }

            // if negate is checked, multiply value by -1, as above, this will flip the values around (-50 -> 50, 50 -> -50)
            if (theGamepadConfig.NegateChecklist[rowindex])
            {
                val *= -1;
            }
            return val;
        }

        /// <summary>
        /// Maps a hat reading to a float. The direction cases project the hat angle onto an axis,
        /// while the empty povType used by POVMap spreads the angle linearly over the range. The
        /// row's complement and negate flags apply to every case.
        /// </summary>
        private float POVValueMap(int rowindex, float value, float varStart, float varEnd, string povType)
        {
            hkGamepadConfig theGamepadConfig = GetGamepadConfig();
            float val = 0;
            // Readings above 100 are treated as hundredths of a degree, so 9000 becomes 90.
            // Readings of 100 or less are used as degrees as they are.
            float povDegrees = value > 100 ? value / 100 : value;
            float radians = (float)(povDegrees * Math.PI) / 180;

            // The direction cases multiply a cosine or sine by the range width, not offset by
            // varStart. For a range 0 to 1 at 4500, forward is cos 45° ≈ 0.707, and at 9000 right
            // is sin 90° = 1.
            switch (povType)
            {                
                case "forward":
                    // convert value from pov to unit vector to vector on min max axis considering signs
                    val = (float)Math.Cos(radians);
                    val *= varEnd - varStart;
                    break;

                case "backward":
                    // convert value from pov to unit vector to vector on min max axis considering signs
                    val = (float)-Math.Cos(radians);
                    val *= varEnd - varStart;
                    break;

                case "left":
                    // convert value from pov to unit vector to vector on min max axis considering signs
                    val = (float)-Math.Sin(radians);
                    val *= varEnd - varStart;
                    break;

                case "right":
                    // convert value from pov to unit vector to vector on min max axis considering signs
                    val = (float)Math.Sin(radians);
                    val *= varEnd - varStart;
                    break;

                default:
                    // remap the pov angle (0,360) to the range specified by the user
                    if (value >= 0)
                    {
                        // Example for a range 0 to 1: 9000 gives 0 + 90·1/360 = 0.25, and 27000
                        // gives 0.75.
                        val = varStart + povDegrees * (varEnd - varStart) / 360;
                    }
                    else
                    {
                        // A negative reading maps to varEnd.
                        val = varEnd;
                    }
                    break;
            }

            // if the complement check box is checked, subtract the value from the max
            // in effect, if the value was really a negative value, this will make it positive (for example (max 0, min -50) -> (max 50, min 0);
            // this true also if the value was -30, it would remap it to 50-30 = 20
            if (theGamepadConfig.ComplementChecklist[rowindex])
            {
                // The same complement rule as ValueMap, using this row's flag.
                val = varEnd - (val - varStart);
            }

            // if negate is checked, multiply value by -1, as above, this will flip the values around (-50 -> 50, 50 -> -50)
            if (theGamepadConfig.NegateChecklist[rowindex])
            {
                val *= -1;
            }

            return val;
        }

        /// <summary>
        /// Sets the hat's main row and its four direction rows at rowindex+1 to +4, which
        /// UpdateControlNames appends as Forward, Backward, Left, Right. Each direction variable
        /// gets its projection when the reading lies inside that direction's arc, and its minimum
        /// otherwise. For example, 4500 sets Forward and Right to about 0.707 of their ranges and
        /// leaves Backward and Left at their minimums.
        /// </summary>
        private void POVMap(hkFloatVariable theVar, int povindex, int rowindex, float value)
        {
            hkGamepadConfig theGamepadConfig = GetGamepadConfig();
            // A hat the device lacks has no rows to write.
            if (rowindex == -1)
                return;
            // A missing main-row variable skips only the main value; the direction rows below
            // still update.
            if (theVar != null)
            {
                theVar.Value = POVValueMap(rowindex, value, theVar.MinFloatValue, theVar.MaxFloatValue, "");
                theVar.PushCurrentValue();
                if (povindex == 0)
                {
                    pov0Var_label.Text = theVar.Value == 0 ? "0" : theVar.Value.ToString("#.##");
                }
            }

            hkFloatVariable povForwardVar = theGamepadConfig.Variables.QuickDeref(rowindex + 1);
            hkFloatVariable povBackwardVar = theGamepadConfig.Variables.QuickDeref(rowindex + 2);
            hkFloatVariable povLeftVar = theGamepadConfig.Variables.QuickDeref(rowindex + 3);
            hkFloatVariable povRightVar = theGamepadConfig.Variables.QuickDeref(rowindex + 4);

            // Forward - 0-9000 and 27000-36000
            if (povForwardVar != null)
            {
                // Forward covers 0 up to but not including 9000, and anything above 27000. A
                // negative reading falls into neither part.
                if ((value < 9000 && value >= 0) || (value > 27000))
                {
                    povForwardVar.Value = POVValueMap(rowindex + 1, value, povForwardVar.MinFloatValue, povForwardVar.MaxFloatValue, "forward");
                }
                else
                {
                    povForwardVar.Value = povForwardVar.MinFloatValue;
                }
                povForwardVar.PushCurrentValue();
                if (povindex == 0)
                {
                    pov0Forward_label.Text = povForwardVar.Value == 0 ? "0" : povForwardVar.Value.ToString("#.##");
                }
            }

            // Backward - 9000-27000
            if (povBackwardVar != null)
            {
                // Both ends are excluded, so exactly 9000 only sets Right (sin 90° = 1), and
                // exactly 27000 only sets Left.
                if ((value < 27000 && value > 9000))
                {
                    povBackwardVar.Value = POVValueMap(rowindex + 2, value, povBackwardVar.MinFloatValue, povBackwardVar.MaxFloatValue, "backward");
                }
                else
                {
                    povBackwardVar.Value = povBackwardVar.MinFloatValue;
                }
                povBackwardVar.PushCurrentValue();
                if (povindex == 0)
                {
                    pov0Backward_label.Text = povBackwardVar.Value == 0 ? "0" : povBackwardVar.Value.ToString("#.##");
                }
            }

            // Left - 18000-36000
            if (povLeftVar != null)
            {
                // Left covers every reading above 18000, so exactly 18000 sets none of Left, Right
                // or Forward, only Backward.
                if (value > 18000)
                {
                    povLeftVar.Value = POVValueMap(rowindex + 3, value, povLeftVar.MinFloatValue, povLeftVar.MaxFloatValue, "left");
                }
                else
                {
                    povLeftVar.Value = povLeftVar.MinFloatValue;
                }
                povLeftVar.PushCurrentValue();
                if (povindex == 0)
                {
                    pov0Left_label.Text = povLeftVar.Value == 0 ? "0" : povLeftVar.Value.ToString("#.##");
                }
            }

            // Right - 0-18000
            if (povRightVar != null)
            {
                // Right excludes 0, so straight forward gives Right its minimum.
                if (value < 18000 && value > 0)
                {
                    povRightVar.Value = POVValueMap(rowindex + 4, value, povRightVar.MinFloatValue, povRightVar.MaxFloatValue, "right");
                }
                else
                {
                    povRightVar.Value = povRightVar.MinFloatValue;
                }
                povRightVar.PushCurrentValue();
                if (povindex == 0)
                {
                    pov0Right_label.Text = povRightVar.Value == 0 ? "0" : povRightVar.Value.ToString("#.##");
                }
            }
        }

        /// <summary>
        /// Handles message-pump traffic. It returns true only when a KeyDown was consumed, and null
        /// in every other case.
        /// </summary>
        public object MyOnMessage(object sender, string message, object parm1, object parm2, object parm3)
        {
            // Stops polling when a single selected node is not a gamepad config, unless recording
            // needs the pad.
            if (message == "SelectionChange")
            {
                if (hkDataStore.Selections.RefCount == 1)
                {
                    hkBaseNode theSelectedNode = hkDataStore.Selections.Deref(0);

                    if ((message == "SelectionChange") && (theSelectedNode.ClassType != hkClassEnum.hkGamepadConfig))
                    {
                        if (m_viewportRecording == false)
                        {
                            StopPollingGamepad();
                        }
                    }
                }
            }

            else if (message == "ConfigInit")
            {
                // Registers the dead-zone setting with a default of 0.125 and a range of 0 to 1.
                // ClipToDeadZone turns it into axis units.
                hkDataStore.Config.SetAttributes("Gamepad.DeadZone",
                   new hkExposeToUserAttrib(),
                   new hkDescriptionAttrib("Describes a point in the range of the analog stick (0 - 1) that HBT will interpret as no input. 0=Off."),
                   new hkDefaultAttrib(0.125f),
                   new hkFloatRangeAttrib(0, 1));
            }
            else if (message == "KeyDown")
            {
                // The panel's Delete and Backspace handling also reaches this editor through the
                // global key message.
                if (OnGlobalKeyDown(parm1 as KeyEventArgs))
                    return true;
            }
            else if (message == "ConfigLoaded" || message == "ConfigEdited")
            {
                // The new value takes effect on the next poll tick, since ClipToDeadZone reads it
                // each call.
                m_defaultDeadZone = (float)hkDataStore.Config.GetValue("Gamepad.DeadZone");
            }

            // This check is separate from the chain above, so every message also passes through
            // the playback and ObjectsDeleted checks below.
            if (message == "PlaybackControlModeChange")
            {
                string changeType = parm1 as string;

                if (changeType == "Recording")
                {
                    // From now on GetGamepadConfig returns the character's config, so events and
                    // mappings follow the character rather than the scratch pad.
                    m_viewportRecording = true;
                    bool found = false;
                    m_currCharacterGamepadConfig = GetGamepadConfigFromCharacter();

                    // Enumeration only happens when no devices are listed. Otherwise the existing
                    // list and m_currentGamePad are reused as the panel last set them.
                    if (m_gamePads.Count == 0)
                    {
                        found = FindGamepads(m_currCharacterGamepadConfig);
                    }
                    else
                    {
                        found = true;
                    }

                    hkCharacter theCharacter = hkDataStore.CurrentCharacter.QuickDeref(0);

                    // Polling starts only when a device list exists, the character has a config
                    // and UseGamepad is on. GetData still returns early every tick if no device
                    // was picked.
                    if ((found == true) && (m_currCharacterGamepadConfig != null) && (theCharacter.UseGamepad == true))
                    {
                        StartPollingGamepad();
                    }
                }

                else if (changeType == "WaitingToPlayOrScrubCache")
                {
                    // The poll keeps running when this panel is the visible scratch pad, so its
                    // live display continues after recording ends.
                    if (ShowingInScratchPad() == false)
                    {
                        StopPollingGamepad();
                    }
                    m_viewportRecording = false;
                    m_currCharacterGamepadConfig = null;
                }
            }

            else if (message == "ObjectsDeleted")
            {
                // Only checked while polling, so a deleted config cannot leave the timer writing
                // into removed variables.
                if (m_pollingGamepad == true)
                {
                    hkCharacter theCharacter = hkDataStore.CurrentCharacter.QuickDeref(0);
                    hkGamepadConfig theGamepadConfig = null;

                    if (theCharacter != null)
                    {
                        theGamepadConfig = theCharacter.Gamepad.QuickDeref(0);
                    }

                    if (theGamepadConfig == null)
                    {
                        // the current character's gamepad no longer exists, stop polling
                        StopPollingGamepad();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Handles Delete or Backspace without Ctrl or Alt while focus is inside this panel. It
        /// removes the current variable or event binding, depending on which grid has focus, and
        /// marks the key handled even when neither grid has focus. Returns true only in that case.
        /// </summary>
        private bool OnGlobalKeyDown(KeyEventArgs e)
        {
            if (this.ContainsFocus == false)
                return false;

            // Ctrl or Alt combinations are left for other handlers.
            if ((e.Control == false) && (e.Alt == false))
            {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    if (variablesGrid.ContainsFocus || variablesGrid.DoWeHaveTheFocus())
                    {
                        button2_Click(null, null);
                    }
                    else if (eventsGrid.ContainsFocus || eventsGrid.DoWeHaveTheFocus())
                    {
                        button1_Click(null, null);
                    }
                    e.Handled = true;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds the whole panel from the scratch pad's config. It first calls FindGamepads,
        /// which may rewrite ControlNames, then sets the assign button, clears the grids and the
        /// combo box, and fills the combo box. When a device was picked, it also aligns the button
        /// event lists to the device's button count, makes Variables and both flag lists as long as
        /// ControlNames, and creates an editor and two checkboxes per row. All config edits form
        /// one undo group.
        /// </summary>
        protected void Populate()
        {
            hkGamepadConfig theGamepadConfig = GetGamepadConfigFromScratchpad();

            // A null config makes this false, so the panel shows "Gamepad Not Found" and returns
            // below.
            m_foundGamepad = FindGamepads(theGamepadConfig);

            // Kept false until the end, so selections set below do not start a device switch.
            m_Initialized = false;

            hkCharacter theCharacter = hkDataStore.CurrentCharacter.QuickDeref(0);
            if (theCharacter != null)
            {
                hkGamepadConfig charConfig = theCharacter.Gamepad.QuickDeref(0);
                // Shows Unassign only when the character both references this config and has
                // UseGamepad on.
                if ((charConfig == theGamepadConfig) && (theCharacter.UseGamepad == true))
                {
                    assignToCharacterButton.Text = "Unassign From Current Character";
                    assignToCharacterButton.ImageIndex = 1;
                }
                else
                {
                    assignToCharacterButton.Text = "Assign to Current Character";
                    assignToCharacterButton.ImageIndex = 0;
                }
            }

            eventsGrid.ClearAll();
            variablesGrid.ClearAll();
            comboBox1.Items.Clear();

            if (m_foundGamepad)
            {
                // Polling starts even when no device was picked; GetData then returns on -1 every
                // tick.
                StartPollingGamepad();
            }

            if (!m_foundGamepad)
            {
                comboBox1.ForeColor = Color.Red;
                comboBox1.Text = "Gamepad Not Found";
                return; // If we cant found a GamePad we break
            }
            comboBox1.Items.Clear();
            comboBox1.ForeColor = Color.Black;

            for (int i = 0; i < m_gamePads.Count; i++)
            {
                Device currPad = m_gamePads[i];
                comboBox1.Items.Add(currPad.DeviceInformation.InstanceName);
                // Sets the combo text to the first device's name; SelectedIndex below replaces it
                // when a device was picked.
                if (i == 0)
                {
                    comboBox1.Text = currPad.DeviceInformation.InstanceName;
                }
            }

            // The placeholder at index 0 shifts every item one place from its m_gamePads index.
            // comboBox1_SelectedIndexChanged notices this from the count difference and subtracts
            // one.
            if (m_currentGamePad == -1)
            {
                // no compatible GamePad was found
                comboBox1.ForeColor = Color.Red;
                comboBox1.Items.Insert(0, "Compatible Gamepad Not Found");
                // m_Initialized is still false, so this selection does nothing.
                comboBox1.SelectedIndex = 0;
                m_Initialized = true;
                return;
            }

            int btnCount = m_gamePads[m_currentGamePad].Caps.NumberButtons;
            comboBox1.SelectedIndex = m_currentGamePad;
            bool firstTime = false;

            // A config with no event references at all gets a fresh press and release pair for
            // every button below.
            if (theGamepadConfig.ButtonPressEvents.RefCount == 0 && theGamepadConfig.ButtonReleaseEvents.RefCount == 0)
            {
                firstTime = true;
            }

            this.eventsGrid.Rows.Add(btnCount);
            this.variablesGrid.Rows.Add(theGamepadConfig.ControlNames.Count);

            hkUndoSystem.BeginGroup("tmp");

            // Trims surplus references when the device has fewer buttons than the config. The
            // press and release lists are trimmed together to keep them aligned by index.
            while (theGamepadConfig.ButtonPressEvents.RefCount > btnCount)
            {
                int index = theGamepadConfig.ButtonPressEvents.RefCount - 1;
                theGamepadConfig.ButtonPressEvents.RemoveRefAt(index);
                theGamepadConfig.ButtonReleaseEvents.RemoveRefAt(index);
            }

            theGamepadConfig.ButtonNames.Clear();
            for (int i = 0; i < btnCount; i++)
            {
                // Button names are "0" plus the index: 0 gives "00", 9 gives "09" and 10 gives
                // "010".
                eventsGrid[0, i].Value = "0" + i;
                theGamepadConfig.ButtonNames.Add((string)eventsGrid[0, i].Value);
            }

            for (int i = 0; i < btnCount; i++)
            {
                //add buttons to gridview
                if (firstTime || theGamepadConfig.ButtonPressEvents.RefCount < btnCount)
                {
                    // One null pair is added per loop while the press list is short. For example,
                    // a config with 8 pairs on a 12-button pad gains 4 pairs during rows 0 to 3.
                    theGamepadConfig.ButtonPressEvents.AddRef(null);
                    theGamepadConfig.ButtonReleaseEvents.AddRef(null);
                }
                // Each editor lists items from the file that contains this config.
                hkRefFile parentFile = theGamepadConfig.ParentFile.QuickDeref(0);
                // The editor edits index i of the press list directly, so picking an event writes
                // it into the config.
                hkObjectEllipsis ell = new hkObjectEllipsis(theGamepadConfig.ButtonPressEvents,  // hkRefMakerList to edit
                                                        i,                                       // index in that list to edit
                                                        "Trigger Event Changed",                 // message to send when changed
                                                        typeof(hkEvent),                         // object derived from hkBaseNode to show in the list
                                                        null,                                    // directory within the hkrefFile to start
                                                        parentFile,                              // the file containing the hkRefMakerList
                                                        hkClassEnum.hkEvent,                     // type of object to show
                                                        true,                                    // whether the list should be filtered to show only compatible types
                                                        true,                                    // whether the list should be filtered to show only user exposed variables
                                                        "Select Event");                         // title displayed on list when shown

                hkObjectEllipsis ell2 = new hkObjectEllipsis(theGamepadConfig.ButtonReleaseEvents,
                                                         i,
                                                         "Trigger Event Changed",
                                                         typeof(hkEvent),
                                                         null,
                                                         parentFile,
                                                         hkClassEnum.hkEvent,
                                                         true,
                                                         true,
                                                         "Select Event");

                eventsGrid.AddControl(ell, 1, i);
                eventsGrid.AddControl(ell2, 2, i);

                // Both KeyUp and KeyDown of each editor's text box are routed to OnGlobalKeyDown,
                // so Delete or Backspace typed inside an editor still removes a binding.
                ell.ChildTextBox.KeyUp += new KeyEventHandler(ChildTextBox_KeyUp);
                ell2.ChildTextBox.KeyUp += new KeyEventHandler(ChildTextBox_KeyUp);

                ell.ChildTextBox.KeyDown += new KeyEventHandler(ChildTextBox_KeyUp);
                ell2.ChildTextBox.KeyDown += new KeyEventHandler(ChildTextBox_KeyUp);
            }

            int rowIndex = 0;
            foreach (string ctrl in theGamepadConfig.ControlNames)
            {
                variablesGrid[0, rowIndex].Value = ctrl;
                rowIndex++;
            }

            bool addRef = false;
            bool populateList = false;
            // When the variable count differs, every binding is dropped and refilled with nulls.
            // This path does not remap by name.
            if (theGamepadConfig.Variables.RefCount != theGamepadConfig.ControlNames.Count)
            {
                theGamepadConfig.Variables.ClearRefs();
                addRef = true;
            }

            // Only lists shorter than ControlNames are reset, and both are cleared together, so
            // all flags become false even if only one list was short. Longer lists are kept as
            // they are.
            if ((theGamepadConfig.ComplementChecklist.Count < theGamepadConfig.ControlNames.Count) ||
                (theGamepadConfig.NegateChecklist.Count < theGamepadConfig.ControlNames.Count))
            {
                theGamepadConfig.ComplementChecklist.Clear();
                theGamepadConfig.NegateChecklist.Clear();
                populateList = true;
            }

            // Each row gets its variable editor in column 1, its complement box in column 2 and
            // its negate box in column 3.
            for (int row = 0; row < theGamepadConfig.ControlNames.Count; row++)
            {
                if (addRef)
                {
                    theGamepadConfig.Variables.AddRef(null);
                }
                if (populateList)
                {
                    theGamepadConfig.ComplementChecklist.Add(false);
                    theGamepadConfig.NegateChecklist.Add(false);    
                }
                hkRefFile parentFile = theGamepadConfig.ParentFile.QuickDeref(0);
                hkObjectEllipsis ell = new hkObjectEllipsis(theGamepadConfig.Variables,
                                                        row,
                                                        "Trigger Variable Changed",
                                                        typeof(hkFloatVariable),
                                                        null,
                                                        parentFile,
                                                        hkClassEnum.hkFloatVariable,
                                                        true,
                                                        true,
                                                        "Select Variable");

                // wire a callback so that we can grey out items already used in the list
                ell.ListFilterCallback += new hkObjectEllipsis.Callback2(GreyOutOthers);
                
                ell.ChildTextBox.KeyUp += new KeyEventHandler(ChildTextBox_KeyUp);
                ell.ChildTextBox.KeyDown += new KeyEventHandler(ChildTextBox_KeyUp);
                
                // two checkboxes
                CheckBox complementCheckBox = new CheckBox();                

                // Checked is assigned before the handler is attached, so loading the stored flag
                // does not write it back to the config.
                complementCheckBox.Checked = theGamepadConfig.ComplementChecklist[row];

                // The handlers read the row index back from Tag.
                complementCheckBox.Tag = row;
                complementCheckBox.CheckAlign = ContentAlignment.MiddleCenter;
                complementCheckBox.CheckedChanged += new EventHandler(ComplementCheckBoxChanged);

                CheckBox negateCheckBox = new CheckBox();                
                negateCheckBox.Tag = row;
                negateCheckBox.Checked = theGamepadConfig.NegateChecklist[row];
                negateCheckBox.CheckAlign = ContentAlignment.MiddleCenter;
                negateCheckBox.CheckedChanged += new EventHandler(NegateCheckBoxChanged);

                variablesGrid.AddControl(ell, 1, row);
                variablesGrid.AddControl(complementCheckBox, 2, row);
                variablesGrid.AddControl(negateCheckBox, 3, row);
            }
            hkUndoSystem.EndGroup("tmp");
            // Combo selection changes are acted on from here on.
            m_Initialized = true;
        }

        /// <summary>
        /// Adds every variable referenced by the list to the picker form's IgnoreList, then removes
        /// this row's own variable again. Only variables bound to other rows end up ignored.
        /// </summary>
        void GreyOutOthers(hkObjectEllipsis ell, hkIRefBase theRef, int idx, List<hkIRefFileItem> items)
        {
            ell.TheForm.IgnoreList.AddRange(theRef.GetRefs());
            // Removing this row's own variable keeps the current choice selectable in the picker.
            ell.TheForm.IgnoreList.Remove(theRef.GetRef(idx));
        }

        /// <summary>
        /// Both KeyUp and KeyDown of the editor text boxes arrive here.
        /// </summary>
        void ChildTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            OnGlobalKeyDown(e);
        }

        /// <summary>
        /// Writes the flag into the scratch pad's config at the row stored in Tag, as an undoable
        /// step. The mappers read it the next time that control's reading changes.
        /// </summary>
        void ComplementCheckBoxChanged(object sender, EventArgs e)
        {
            hkGamepadConfig theGamepadConfig = GetGamepadConfigFromScratchpad();
            CheckBox thisCheckBox = sender as CheckBox;
            int row = (int)thisCheckBox.Tag;
            
            hkUndoSystem.BeginGroup("Complement Check Box Changed");
            theGamepadConfig.ComplementChecklist[row] = thisCheckBox.Checked;
            hkUndoSystem.EndGroup("Complement Check Box Changed");
        }

        /// <summary>
        /// Same as the complement handler, for the negate flag.
        /// </summary>
        void NegateCheckBoxChanged(object sender, EventArgs e)
        {
            hkGamepadConfig theGamepadConfig = GetGamepadConfigFromScratchpad();
            CheckBox thisCheckBox = sender as CheckBox;
            int row = (int)thisCheckBox.Tag;

            hkUndoSystem.BeginGroup("Negate Check Box Changed");
            theGamepadConfig.NegateChecklist[row] = thisCheckBox.Checked;
            hkUndoSystem.EndGroup("Negate Check Box Changed");
        }

        /// <summary>
        /// The timer interval is 40 ms, so GetData runs about 25 times a second while polling. A
        /// Windows Forms timer ticks on the UI thread, which lets GetData update labels directly.
        /// </summary>
        public void StartPollingGamepad()
        {
            m_pollingGamepad = true;
            m_timer1.Start();
        }

        /// <summary>
        /// Stopping the timer only pauses reads; the device stays in m_gamePads.
        /// </summary>
        public void StopPollingGamepad()
        {
            m_pollingGamepad = false;
            m_timer1.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            GetData(m_currentGamePad);
        }

        /// <summary>
        /// Opens the Windows game controllers control panel applet.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Process.Start("control.exe", "joy.cpl");
        }

        /// <summary>
        /// Ignored until m_Initialized is true. When the item count differs from the device count,
        /// index 0 is the "Compatible Gamepad Not Found" placeholder and item k stands for
        /// m_gamePads[k-1]. For example, with two devices, choosing item 2 binds m_gamePads[1].
        /// Otherwise an incompatible choice asks for confirmation first. Either way, OK rebinds the
        /// config's GUID and calls Populate, and Cancel restores the previous selection.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            hkGamepadConfig theGamepadConfig = GetGamepadConfigFromScratchpad();

            int selectedGamePadIndex = comboBox1.SelectedIndex;
            if (m_Initialized == true)
            {
                // did we add or remove a gamepad?
                if (comboBox1.Items.Count != m_gamePads.Count)
                {
                    DialogResult result = MessageBox.Show("The gamepad you’ve chosen does not support the same controls as the previous gamepad.\nThe configuration will be updated to reflect the available controls.",
                                                            "Change Gamepad",
                                                            MessageBoxButtons.OKCancel,
                                                            MessageBoxIcon.Warning);

                    // if ok, update to new gamepad and change the config to reflect its configuration
                    if (result == DialogResult.OK)
                    {
                        // Choosing the placeholder itself (index 0) and pressing OK changes
                        // nothing.
                        if ((selectedGamePadIndex - 1 >= 0) && (selectedGamePadIndex - 1 < m_gamePads.Count))
                        {
                            theGamepadConfig.GamePadGuid = m_gamePads[selectedGamePadIndex - 1].DeviceInformation.InstanceGuid;

                            // repopulate the scratch pad with the new gamepad config
                            Populate();
                        }
                    }
                    else
                    {
                        // if cancel, restore the previous selection
                        m_Initialized = false;
                        // m_Initialized is cleared around the restore so the programmatic change
                        // does not come back through this handler. With no device picked, this
                        // selects the placeholder.
                        comboBox1.SelectedIndex = ((m_currentGamePad == -1) ? 0 : m_currentGamePad);
                        m_Initialized = true;
                        return;
                    }
                }
                else
                {
                    if ((selectedGamePadIndex >= 0) && (selectedGamePadIndex < m_gamePads.Count))
                    {
                        // A compatible pad is switched to without asking; its rows are realigned
                        // by name when Populate runs FindGamepads.
                        if (CheckDeviceCompatibilityWithConfig(m_gamePads[selectedGamePadIndex], theGamepadConfig) == false)
                        {
                            DialogResult result = MessageBox.Show("The gamepad you’ve chosen does not support the same controls as the previous gamepad.\nThe configuration will be updated to reflect the available controls.",
                                                    "Change Gamepad",
                                                    MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Warning);

                            if (result == DialogResult.Cancel)
                            {
                                m_Initialized = false;
                                comboBox1.SelectedIndex = ((m_currentGamePad == -1) ? 0 : m_currentGamePad);
                                m_Initialized = true;
                                // Moves focus away from the combo box.
                                this.Parent.Focus();
                                return;
                            }
                        }
                        // Populate's FindGamepads finds this GUID first, then rebuilds the names
                        // and remaps the rows.
                        theGamepadConfig.GamePadGuid = m_gamePads[selectedGamePadIndex].DeviceInformation.InstanceGuid;

                        Populate();
                        this.Parent.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Assigns this config to the current character, or unassigns it, depending on the button's
        /// text. Assigning turns UseGamepad on and UseSequence off and makes this config the
        /// character's only Gamepad reference. Unassigning turns both flags off and clears the
        /// reference. Each direction is one undo group.
        /// </summary>
        private void assignToCharacterButton_Click(object sender, EventArgs e)
        {
            if (m_foundGamepad == false)
            {
                return; // if this gamepad config is not found do nothing
            }

            // During recording this returns the character's own config rather than the scratch
            // pad's.
            hkGamepadConfig theGamepadConfig = GetGamepadConfig();
            hkCharacter theChar = hkDataStore.CurrentCharacter.QuickDeref(0);

            if (theChar != null)
            {
                // The button text is the only record of which way the toggle goes; Populate sets
                // it from the character's current state.
                if (assignToCharacterButton.Text == "Assign to Current Character")
                {
                    hkUndoSystem.BeginGroup("Assign Gamepad to Character");
                    theChar.UseGamepad = true;
                    theChar.UseSequence = false;
                    // Cleared first so the character never holds more than one gamepad reference.
                    theChar.Gamepad.ClearRefs();
                    theChar.Gamepad.AddRef(theGamepadConfig.RefEntryPoint);
                    assignToCharacterButton.Text = "Unassign From Current Character";
                    assignToCharacterButton.ImageIndex = 1;
                    hkUndoSystem.EndGroup("Assign Gamepad to Character");
                }
                else
                {
                    hkUndoSystem.BeginGroup("Unassign Gamepad to Character");
                    theChar.UseGamepad = false;
                    theChar.UseSequence = false;
                    theChar.Gamepad.ClearRefs();
                    assignToCharacterButton.Text = "Assign to Current Character";
                    assignToCharacterButton.ImageIndex = 0;
                    hkUndoSystem.EndGroup("Unassign Gamepad to Character");
                }
            }
        }
    }
}
