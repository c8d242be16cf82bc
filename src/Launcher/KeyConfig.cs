  /*
   * Provides an editor for key bindings, with one label-and-button row per binding in the chosen
   * control mode, plus fixed controls for the pad-info checkbox, the mouse-speed track bar and, in
   * standard mode only, a scroll-direction combo box. SetMode rebuilds the rows and fills
   * keyInfos, which holds each row's code and state keyed by item kind. LoadKeyConf and
   * SaveKeyConf copy codes between keyInfos and a KeyConfData. Clicking a row button twice arms
   * it, and the next key or mouse button pressed is bound to it after the same input is cleared
   * from other rows in the same slot. Callers must assign ChangeCallback, then call SetMode, and
   * only then LoadKeyConf, because loading touches only rows that already exist.
   */
  namespace Launcher
   {
     /// <summary>
     /// Each row moves through KeyConfInfo.BindState values: Idle, then Selected after one click,
     /// then Capturing after a second click. While a row is Selected or Capturing, the next
     /// accepted key or mouse button is bound to it.
     /// </summary>
     public class KeyConfig : System.Windows.Forms.UserControl
     {
       /// <summary>
       /// Holds the per-row binding state for the current layout, keyed by item kind, so there is
       /// at most one entry per kind. Filled by SetupButton and emptied by ClearKeyControls.
       /// </summary>
       private System.Collections.Generic.Dictionary<App.ItemKind, KeyConfInfo> keyInfos;
       /// <summary>
       /// Display names for keyboard keys. Each call to UpdateText receives this map to build a
       /// button's caption.
       /// </summary>
       private System.Collections.Generic.Dictionary<System.Windows.Forms.Keys, string> keyNames;
       /// <summary>
       /// Display names for mouse inputs, passed to UpdateText together with keyNames.
       /// </summary>
       private System.Collections.Generic.Dictionary<App.MouseInput, string> extendKeyNames;
       /// <summary>
       /// The row buttons and labels of the current layout. ClearKeyControls removes and disposes
       /// them, so nothing else may keep or reuse them.
       /// </summary>
       private System.Collections.Generic.List<System.Windows.Forms.Control> dynamicControls = new System.Collections.Generic.List<System.Windows.Forms.Control>();

       /// <summary>
       /// Exists only while the kStandard layout is shown, and is null at all other times. For that
       /// reason the ScrollDirection setter and ClearKeyControls check it for null.
       /// </summary>
       private System.Windows.Forms.Label scrollDirectionLabel;

       private System.Windows.Forms.ComboBox scrollDirectionComboBox;

       /// <summary>
       /// Kept across SetMode calls. A value set while no combo exists is applied when
       /// CreateKeyControls builds the combo.
       /// </summary>
       private App.ScrollDirection scrollDirection;
       /// <summary>
       /// Starts as kUnknown until SetMode runs; SaveKeyConf uses it to pick the default map, so
       /// saving before SetMode uses the kUnknown layout's defaults.
       /// </summary>
       private App.ControlMode mode = App.ControlMode.kUnknown;

       /// <summary>
       /// Called with the new state when a row button's click moves a row to Capturing, and on
       /// every SetAllStates call.
       /// </summary>
       private System.Action<KeyConfInfo.BindState> changeCallback;

       private System.ComponentModel.IContainer components;

       private System.Windows.Forms.CheckBox checkHidePadInfo;

       private System.Windows.Forms.TrackBar trackBarMouseSensitivity;

       private System.Windows.Forms.Label labelMouseSensitivityTitle;

       private System.Windows.Forms.Label labelMouseSensitivityLow;

       private System.Windows.Forms.Label labelMouseSensitivityHigh;

       /// <summary>
       /// Both SetAllStates and OnKeyButtonMouseDown invoke this without a null check. It must be
       /// assigned before the user can click a row or anything calls SetAllStates.
       /// </summary>
       public System.Action<KeyConfInfo.BindState> ChangeCallback
       {
         get
         {
           return this.changeCallback;
         }
         set
         {
           this.changeCallback = value;
         }
       }


       /// <summary>
       /// The constructor builds the designer controls, replaces their texts and the track-bar
       /// range with resource values, and builds the key-name maps. No rows exist until SetMode is
       /// called.
       /// </summary>
       public KeyConfig()
       {
         {
           this.InitializeComponent();
           this.keyInfos = new System.Collections.Generic.Dictionary<App.ItemKind, KeyConfInfo>();
           this.InitKeyNames();
           // These handlers let a wheel turn or click on the control's own background be handled
           // in the same way as one over a row label.
           base.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnAnyMouseWheel);
           base.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnAnyMouseClick);
           this.checkHidePadInfo.Text = global::Launcher.Properties.Resources.XXXXX00031;
           // int.Parse throws if a resource string is not an integer. Minimum and Maximum are set
           // before Value because TrackBar rejects a Value outside the current range.
           this.trackBarMouseSensitivity.Minimum = int.Parse(global::Launcher.Properties.Resources.kMouseSensitivityMinimum);
           this.trackBarMouseSensitivity.Maximum = int.Parse(global::Launcher.Properties.Resources.kMouseSensitivityMaximum);
           this.trackBarMouseSensitivity.Value = int.Parse(global::Launcher.Properties.Resources.kMouseSensitivityDefaultValue);
           this.trackBarMouseSensitivity.TickFrequency = int.Parse(global::Launcher.Properties.Resources.kMouseSensitivityTickFrequency);
           this.labelMouseSensitivityTitle.Text = global::Launcher.Properties.Resources.XXXXX00253;
           this.labelMouseSensitivityHigh.Text = global::Launcher.Properties.Resources.XXXXX00175;
           this.labelMouseSensitivityLow.Text = global::Launcher.Properties.Resources.XXXXX00174;
           // These two styles together give double-buffered painting, which reduces flicker when
           // the rows are rebuilt.
           base.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
           base.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
         }
       }


       /// <summary>
       /// Maps to the inverse of the "hide" checkbox, so setting true clears the check.
       /// </summary>
       public bool ShowPadInfo
       {
         get
         {
           return !this.checkHidePadInfo.Checked;
         }
         set
         {
           this.checkHidePadInfo.Checked = !value;
         }
       }


       public int MouseSensitivity
       {
         get
         {
           return this.trackBarMouseSensitivity.Value;
         }
         set
         {
           // Clamps the value into the track bar's current range rather than letting TrackBar
           // throw. For example, with a range of 1..10, setting 15 stores 10 and setting -3 stores
           // 1.
           this.trackBarMouseSensitivity.Value = System.Math.Max(this.trackBarMouseSensitivity.Minimum, System.Math.Min(value, this.trackBarMouseSensitivity.Maximum));
         }
       }


       public App.ScrollDirection ScrollDirection
       {
         get
         {
           return this.scrollDirection;
         }
         set
         {
           this.scrollDirection = value;
           // When the current mode has no combo, only the field is updated, and CreateKeyControls
           // applies it later.
           if (null == this.scrollDirectionComboBox)
           {
             return;
           }
           // The enum value is used as the item index, so the order of items added in
           // CreateKeyControls must match the order of ScrollDirection values.
           this.scrollDirectionComboBox.SelectedIndex = (int)this.scrollDirection;
         }
       }


       /// <summary>
       /// Discards all current rows and bindings, then builds the rows for newMode. Codes loaded
       /// earlier are lost, so LoadKeyConf has to be called again afterwards.
       /// </summary>
       public void
             SetMode(App.ControlMode newMode)
       {
         {
           this.ClearKeyControls();
           this.CreateKeyControls(newMode);
         }
       }


       private void
             CreateKeyControls(App.ControlMode newMode)
       {
         {
           // Each binding yields one row. Its Action is the item kind used as the keyInfos key,
           // its Slot groups rows for duplicate checks, and its ResourceName becomes the label
           // text.
           App.KeyBinding[] bindings = App.KeyBinding.ForLayout(newMode);
           System.Drawing.Color lightBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
           System.Drawing.Color darkBackColor = System.Drawing.Color.FromArgb(37, 37, 37);
           System.Drawing.Color accentColor = System.Drawing.Color.FromArgb(255, 102, 0);
           // Tab indices start after the controls that already exist (the five designer controls),
           // so the dynamic controls come after them in tab order.
           int tabIndex = this.Controls.Count;
           int index = 0;
           // Layout in pixels. Rows begin at y=135, or lower when the scroll-direction controls
           // are inserted first, and each row takes rowHeight plus margin, which is 29 pixels.
           int top = 135;
           int rowHeight = 26;
           int margin = 3;
           // Only the kStandard layout gets the scroll-direction label and combo. They are added
           // straight to Controls and tracked in their own fields, not in dynamicControls.
           if (App.ControlMode.kStandard == newMode)
           {
             this.scrollDirectionLabel = new System.Windows.Forms.Label();
             this.scrollDirectionLabel.AutoSize = true;
             this.scrollDirectionLabel.Location = new System.Drawing.Point(4, top);
             this.scrollDirectionLabel.Name = "skillScrollDirectionLabel_";
             this.scrollDirectionLabel.Size = new System.Drawing.Size(74, 12);
             this.scrollDirectionLabel.TabIndex = tabIndex++;
             this.scrollDirectionLabel.Text = global::Launcher.Properties.Resources.XXXXX00259;
             this.Controls.Add(this.scrollDirectionLabel);
             // The combo sits under the label. With a label height of 12 and a margin of 3, it
             // starts at 135+12+3=150.
             int comboTop = top + (this.scrollDirectionLabel.Size.Height + margin);
             this.scrollDirectionComboBox = new System.Windows.Forms.ComboBox();
             this.scrollDirectionComboBox.BackColor = darkBackColor;
             this.scrollDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
             this.scrollDirectionComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             this.scrollDirectionComboBox.ForeColor = accentColor;
             this.scrollDirectionComboBox.FormattingEnabled = true;
             this.scrollDirectionComboBox.Location = new System.Drawing.Point(6, comboTop);
             this.scrollDirectionComboBox.Name = "skillScrollDirection_";
             this.scrollDirectionComboBox.Size = new System.Drawing.Size(240, 20);
             this.scrollDirectionComboBox.TabIndex = tabIndex++;
             // The handler is attached before SelectedIndex is set, so the assignment below raises
             // OnScrollDirectionChanged, which writes the same value back into scrollDirection.
             this.scrollDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.OnScrollDirectionChanged);
             this.scrollDirectionComboBox.Items.Add(global::Launcher.Properties.Resources.XXXXX00260);
             this.scrollDirectionComboBox.Items.Add(global::Launcher.Properties.Resources.XXXXX00261);
             this.scrollDirectionComboBox.SelectedIndex = (int)this.scrollDirection;
             this.Controls.Add(this.scrollDirectionComboBox);
             // Rows then start under the combo plus three margins: 150+20+9 = 179.
             top = comboTop + (this.scrollDirectionComboBox.Size.Height + margin + margin + margin);
           }
           int position = 0;
           while (position < bindings.Length)
           {
             App.KeyBinding binding = bindings[position];
             // Row n is placed at top + n*29. For example, without the combo, row 2 is at 135+58 =
             // 193. The button and the label share the same y.
             int buttonTop = top + index * (rowHeight + margin);
             int labelTop = top + index * (rowHeight + margin);
             System.Windows.Forms.Button button = new System.Windows.Forms.Button();
             button.BackColor = darkBackColor;
             button.FlatAppearance.BorderColor = accentColor;
             button.FlatAppearance.CheckedBackColor = lightBackColor;
             button.FlatAppearance.MouseDownBackColor = lightBackColor;
             button.FlatAppearance.MouseOverBackColor = lightBackColor;
             button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
             button.ForeColor = accentColor;
             button.Location = new System.Drawing.Point(199, buttonTop);
             // SetupButton replaces this name with the numeric item kind, which
             // OnKeyButtonMouseDown parses back.
             button.Name = "button_" + index.ToString();
             button.Size = new System.Drawing.Size(172, rowHeight);
             button.TabIndex = tabIndex++;
             button.Text = "*button_" + index.ToString();
             button.UseVisualStyleBackColor = false;
             this.dynamicControls.Add(button);
             // Registers the button's handlers and creates its KeyConfInfo entry. This must happen
             // before LoadKeyConf can set a code for this kind.
             this.SetupButton(binding.Action, button, binding.Slot);
             System.Windows.Forms.Label label = new System.Windows.Forms.Label();
             // Label backgrounds alternate: even rows use the lighter color and odd rows use the
             // darker one.
             label.BackColor = ((index % 2 == 0) ? lightBackColor : darkBackColor);
             label.Location = new System.Drawing.Point(3, labelTop);
             label.Name = "label_" + index.ToString();
             label.Size = new System.Drawing.Size(200, rowHeight);
             label.TabIndex = tabIndex++;
             label.Text = "*label_" + index.ToString();
             label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
             this.dynamicControls.Add(label);
             this.SetupLabel(label, binding.ResourceName);
             index++;
             position++;
           }
           // All rows are added in a single AddRange call once they are built, instead of one at a
           // time.
           if (0 < this.dynamicControls.Count)
           {
             this.Controls.AddRange(this.dynamicControls.ToArray());
           }
           // The mode is recorded only after the controls exist. SaveKeyConf and
           // OnKeyButtonKeyDown read it.
           this.mode = newMode;
         }
       }


       /// <summary>
       /// Removes and disposes the layout's rows and the scroll-direction controls and forgets
       /// every binding.
       /// </summary>
       private void
             ClearKeyControls()
       {
         {
           // Each control is detached if it is still a child and then disposed, so rows from the
           // old layout cannot receive events.
           foreach (System.Windows.Forms.Control current in this.dynamicControls)
           {
             if (this.Controls.Contains(current))
             {
               this.Controls.Remove(current);
             }
             current.Dispose();
           }
           this.dynamicControls.Clear();
           // Dropping the entries means HasUnassignedKey, LoadKeyConf and SaveKeyConf see no rows
           // until CreateKeyControls adds them again.
           this.keyInfos.Clear();
           if (this.scrollDirectionLabel != null)
           {
             if (this.Controls.Contains(this.scrollDirectionLabel))
             {
               this.Controls.Remove(this.scrollDirectionLabel);
             }
             this.scrollDirectionLabel.Dispose();
             this.scrollDirectionLabel = null;
           }
           // In layouts other than kStandard there is no combo, so clearing stops here.
           if (null == this.scrollDirectionComboBox)
           {
             return;
           }
           if (this.Controls.Contains(this.scrollDirectionComboBox))
           {
             this.Controls.Remove(this.scrollDirectionComboBox);
           }
           this.scrollDirectionComboBox.Dispose();
           this.scrollDirectionComboBox = null;
         }
       }


       /// <summary>
       /// Returns true if at least one current row has code 0. With no rows, for example before
       /// SetMode, it returns false.
       /// </summary>
       public bool
             HasUnassignedKey()
       {
         {
           if (null == this.keyInfos)
           {
             return false;
           }
           bool hasUnassigned = false;
           foreach (System.Collections.Generic.KeyValuePair<App.ItemKind, KeyConfInfo> current in this.keyInfos)
           {
             // A code of 0 counts as "nothing assigned" for this check.
             if (current.Value.Code() == 0)
             {
               hasUnassigned = true;
             }
           }
           return hasUnassigned;
         }
       }


       /// <summary>
       /// Copies each field of data into the row for the same kind. Kinds that have no row in the
       /// current layout are skipped without notice, so this has to follow SetMode.
       /// </summary>
       public void
             LoadKeyConf(KeyConfData data)
       {
         {
           this.SetKeyCode(App.ItemKind.MoveFront, data.MoveFront);
           this.SetKeyCode(App.ItemKind.MoveBack, data.MoveBack);
           this.SetKeyCode(App.ItemKind.MoveLeft, data.MoveLeft);
           this.SetKeyCode(App.ItemKind.MoveRight, data.MoveRight);
           this.SetKeyCode(App.ItemKind.Action, data.Action);
           this.SetKeyCode(App.ItemKind.SuperAction, data.SuperAction);
           this.SetKeyCode(App.ItemKind.SkillA, data.SkillA);
           this.SetKeyCode(App.ItemKind.SkillB, data.SkillB);
           this.SetKeyCode(App.ItemKind.SkillY, data.SkillY);
           this.SetKeyCode(App.ItemKind.ChangeSkill, data.ChangeSkill);
           this.SetKeyCode(App.ItemKind.ChangeSkillA1, data.ChangeSkillA1);
           this.SetKeyCode(App.ItemKind.ChangeSkillA2, data.ChangeSkillA2);
           this.SetKeyCode(App.ItemKind.ChangeSkillA3, data.ChangeSkillA3);
           this.SetKeyCode(App.ItemKind.ChangeSkillB1, data.ChangeSkillB1);
           this.SetKeyCode(App.ItemKind.ChangeSkillB2, data.ChangeSkillB2);
           this.SetKeyCode(App.ItemKind.ChangeSkillB3, data.ChangeSkillB3);
           this.SetKeyCode(App.ItemKind.ChangeSkillY1, data.ChangeSkillY1);
           this.SetKeyCode(App.ItemKind.ChangeSkillY2, data.ChangeSkillY2);
           this.SetKeyCode(App.ItemKind.ChangeSkillY3, data.ChangeSkillY3);
           this.SetKeyCode(App.ItemKind.GuardShot, data.GuardShot);
           this.SetKeyCode(App.ItemKind.SpAction, data.SpAction);
           this.SetKeyCode(App.ItemKind.CameraZoomIn, data.CameraZoomIn);
           this.SetKeyCode(App.ItemKind.CameraZoomOut, data.CameraZoomOut);
           this.SetKeyCode(App.ItemKind.CameraReset, data.CameraReset);
           this.SetKeyCode(App.ItemKind.GameMenu, data.GameMenu);
           this.SetKeyCode(App.ItemKind.MapMenu, data.MapMenu);
           this.SetKeyCode(App.ItemKind.VoiceMacro, data.VoiceMacro);
           this.SetKeyCode(App.ItemKind.VoiceMacroTop, data.VoiceMacroTop);
           this.SetKeyCode(App.ItemKind.VoiceMacroLeft, data.VoiceMacroLeft);
           this.SetKeyCode(App.ItemKind.VoiceMacroRight, data.VoiceMacroRight);
           this.SetKeyCode(App.ItemKind.VoiceMacroBottom, data.VoiceMacroBottom);
           this.SetKeyCode(App.ItemKind.BatteryShot, data.BatteryShot);
           this.SetKeyCode(App.ItemKind.BatteryReload, data.BatteryReload);
           this.SetKeyCode(App.ItemKind.BatteryChange, data.BatteryChange);
           this.SetKeyCode(App.ItemKind.SkillChangeMouse, data.SkillChangeMouse);
           this.SetKeyCode(App.ItemKind.TeamSkillJoin, data.TeamSkillJoin);
         }
       }


       /// <summary>
       /// Returns false without changing anything when the kind has no row. Otherwise it stores the
       /// code and refreshes the button caption through UpdateText.
       /// </summary>
       private bool
             SetKeyCode(App.ItemKind kind, int code)
       {
         {
           if (null == this.keyInfos || !this.keyInfos.ContainsKey(kind))
           {
             return false;
           }
           KeyConfInfo keyConfInfo = this.keyInfos[kind];
           keyConfInfo.SetCode(code);
           keyConfInfo.UpdateText(this.keyNames, this.extendKeyNames);
           return true;
         }
       }


       /// <summary>
       /// Overwrites every listed field of data in place. A kind shown in the current layout gets
       /// its row's code, and any other kind gets the default for this.mode.
       /// </summary>
       public void
             SaveKeyConf(ref KeyConfData data)
       {
         {
           // The defaults come from the layout recorded in mode, not from the layout whose rows
           // are shown.
           System.Collections.Generic.Dictionary<App.ItemKind, int> defaults = KeyConfData.GetKeyMapForLayout(this.mode);
           this.GetKeyCode(App.ItemKind.MoveFront, ref data.MoveFront, defaults);
           this.GetKeyCode(App.ItemKind.MoveBack, ref data.MoveBack, defaults);
           this.GetKeyCode(App.ItemKind.MoveLeft, ref data.MoveLeft, defaults);
           this.GetKeyCode(App.ItemKind.MoveRight, ref data.MoveRight, defaults);
           this.GetKeyCode(App.ItemKind.Action, ref data.Action, defaults);
           this.GetKeyCode(App.ItemKind.SuperAction, ref data.SuperAction, defaults);
           this.GetKeyCode(App.ItemKind.SkillA, ref data.SkillA, defaults);
           this.GetKeyCode(App.ItemKind.SkillB, ref data.SkillB, defaults);
           this.GetKeyCode(App.ItemKind.SkillY, ref data.SkillY, defaults);
           this.GetKeyCode(App.ItemKind.ChangeSkill, ref data.ChangeSkill, defaults);
           this.GetKeyCode(App.ItemKind.ChangeSkillA1, ref data.ChangeSkillA1, defaults);
           this.GetKeyCode(App.ItemKind.ChangeSkillA2, ref data.ChangeSkillA2, defaults);
           this.GetKeyCode(App.ItemKind.ChangeSkillA3, ref data.ChangeSkillA3, defaults);
           this.GetKeyCode(App.ItemKind.ChangeSkillB1, ref data.ChangeSkillB1, defaults);
           this.GetKeyCode(App.ItemKind.ChangeSkillB2, ref data.ChangeSkillB2, defaults);
           this.GetKeyCode(App.ItemKind.ChangeSkillB3, ref data.ChangeSkillB3, defaults);
           this.GetKeyCode(App.ItemKind.ChangeSkillY1, ref data.ChangeSkillY1, defaults);
           this.GetKeyCode(App.ItemKind.ChangeSkillY2, ref data.ChangeSkillY2, defaults);
           this.GetKeyCode(App.ItemKind.ChangeSkillY3, ref data.ChangeSkillY3, defaults);
           this.GetKeyCode(App.ItemKind.GuardShot, ref data.GuardShot, defaults);
           this.GetKeyCode(App.ItemKind.SpAction, ref data.SpAction, defaults);
           this.GetKeyCode(App.ItemKind.CameraZoomIn, ref data.CameraZoomIn, defaults);
           this.GetKeyCode(App.ItemKind.CameraZoomOut, ref data.CameraZoomOut, defaults);
           this.GetKeyCode(App.ItemKind.CameraReset, ref data.CameraReset, defaults);
           this.GetKeyCode(App.ItemKind.GameMenu, ref data.GameMenu, defaults);
           this.GetKeyCode(App.ItemKind.MapMenu, ref data.MapMenu, defaults);
           this.GetKeyCode(App.ItemKind.VoiceMacro, ref data.VoiceMacro, defaults);
           this.GetKeyCode(App.ItemKind.VoiceMacroTop, ref data.VoiceMacroTop, defaults);
           this.GetKeyCode(App.ItemKind.VoiceMacroLeft, ref data.VoiceMacroLeft, defaults);
           this.GetKeyCode(App.ItemKind.VoiceMacroRight, ref data.VoiceMacroRight, defaults);
           this.GetKeyCode(App.ItemKind.VoiceMacroBottom, ref data.VoiceMacroBottom, defaults);
           this.GetKeyCode(App.ItemKind.BatteryShot, ref data.BatteryShot, defaults);
           this.GetKeyCode(App.ItemKind.BatteryReload, ref data.BatteryReload, defaults);
           this.GetKeyCode(App.ItemKind.BatteryChange, ref data.BatteryChange, defaults);
           this.GetKeyCode(App.ItemKind.SkillChangeMouse, ref data.SkillChangeMouse, defaults);
           this.GetKeyCode(App.ItemKind.TeamSkillJoin, ref data.TeamSkillJoin, defaults);
         }
       }


       /// <summary>
       /// Callers ignore the return value, which is false when a default was used.
       /// </summary>
       private bool
             GetKeyCode(App.ItemKind kind, ref int code, System.Collections.Generic.Dictionary<App.ItemKind, int> defaults)
       {
         {
           if (null == this.keyInfos || !this.keyInfos.ContainsKey(kind))
           {
             // Example: if the layout has no row for BatteryShot and defaults has no entry for it
             // either, the field is set to 0. If defaults has an entry, that value is stored
             // instead.
             code = (defaults.ContainsKey(kind) ? defaults[kind] : 0);
             return false;
           }
           code = this.keyInfos[kind].Code();
           return true;
         }
       }


       /// <summary>
       /// Built once from resources when the control is constructed. Keys that are not listed, such
       /// as letter keys, have no entry here; UpdateText receives the map as it is.
       /// </summary>
       private void
             InitKeyNames()
       {
         {
           this.keyNames = new System.Collections.Generic.Dictionary<System.Windows.Forms.Keys, string>
             {

               {
                 System.Windows.Forms.Keys.D0,
                 global::Launcher.Properties.Resources.XXXXX00102
               },

               {
                 System.Windows.Forms.Keys.D1,
                 global::Launcher.Properties.Resources.XXXXX00103
               },

               {
                 System.Windows.Forms.Keys.D2,
                 global::Launcher.Properties.Resources.XXXXX00104
               },

               {
                 System.Windows.Forms.Keys.D3,
                 global::Launcher.Properties.Resources.XXXXX00105
               },

               {
                 System.Windows.Forms.Keys.D4,
                 global::Launcher.Properties.Resources.XXXXX00106
               },

               {
                 System.Windows.Forms.Keys.D5,
                 global::Launcher.Properties.Resources.XXXXX00107
               },

               {
                 System.Windows.Forms.Keys.D6,
                 global::Launcher.Properties.Resources.XXXXX00108
               },

               {
                 System.Windows.Forms.Keys.D7,
                 global::Launcher.Properties.Resources.XXXXX00109
               },

               {
                 System.Windows.Forms.Keys.D8,
                 global::Launcher.Properties.Resources.XXXXX00110
               },

               {
                 System.Windows.Forms.Keys.D9,
                 global::Launcher.Properties.Resources.XXXXX00111
               },

               {
                 System.Windows.Forms.Keys.F1,
                 global::Launcher.Properties.Resources.XXXXX00112
               },

               {
                 System.Windows.Forms.Keys.F2,
                 global::Launcher.Properties.Resources.XXXXX00113
               },

               {
                 System.Windows.Forms.Keys.F3,
                 global::Launcher.Properties.Resources.XXXXX00114
               },

               {
                 System.Windows.Forms.Keys.F4,
                 global::Launcher.Properties.Resources.XXXXX00115
               },

               {
                 System.Windows.Forms.Keys.F5,
                 global::Launcher.Properties.Resources.XXXXX00116
               },

               {
                 System.Windows.Forms.Keys.F6,
                 global::Launcher.Properties.Resources.XXXXX00117
               },

               {
                 System.Windows.Forms.Keys.F7,
                 global::Launcher.Properties.Resources.XXXXX00118
               },

               {
                 System.Windows.Forms.Keys.F8,
                 global::Launcher.Properties.Resources.XXXXX00119
               },

               {
                 System.Windows.Forms.Keys.F9,
                 global::Launcher.Properties.Resources.XXXXX00120
               },

               {
                 System.Windows.Forms.Keys.F10,
                 global::Launcher.Properties.Resources.XXXXX00121
               },

               {
                 System.Windows.Forms.Keys.Tab,
                 global::Launcher.Properties.Resources.XXXXX00123
               },

               {
                 System.Windows.Forms.Keys.LShiftKey,
                 global::Launcher.Properties.Resources.XXXXX00124
               },

               {
                 System.Windows.Forms.Keys.RShiftKey,
                 global::Launcher.Properties.Resources.XXXXX00125
               },

               {
                 System.Windows.Forms.Keys.LControlKey,
                 global::Launcher.Properties.Resources.XXXXX00126
               },

               {
                 System.Windows.Forms.Keys.RControlKey,
                 global::Launcher.Properties.Resources.XXXXX00127
               },

               {
                 System.Windows.Forms.Keys.LMenu,
                 global::Launcher.Properties.Resources.XXXXX00128
               },

               {
                 System.Windows.Forms.Keys.RMenu,
                 global::Launcher.Properties.Resources.XXXXX00129
               },

               {
                 System.Windows.Forms.Keys.Return,
                 global::Launcher.Properties.Resources.XXXXX00130
               },

               {
                 System.Windows.Forms.Keys.Back,
                 global::Launcher.Properties.Resources.XXXXX00131
               },

               {
                 System.Windows.Forms.Keys.Escape,
                 global::Launcher.Properties.Resources.XXXXX00132
               },

               {
                 System.Windows.Forms.Keys.Space,
                 global::Launcher.Properties.Resources.XXXXX00133
               },

               {
                 System.Windows.Forms.Keys.Up,
                 global::Launcher.Properties.Resources.XXXXX00144
               },

               {
                 System.Windows.Forms.Keys.Down,
                 global::Launcher.Properties.Resources.XXXXX00145
               },

               {
                 System.Windows.Forms.Keys.Left,
                 global::Launcher.Properties.Resources.XXXXX00146
               },

               {
                 System.Windows.Forms.Keys.Right,
                 global::Launcher.Properties.Resources.XXXXX00147
               },

               {
                 System.Windows.Forms.Keys.Insert,
                 global::Launcher.Properties.Resources.XXXXX00148
               },

               {
                 System.Windows.Forms.Keys.Home,
                 global::Launcher.Properties.Resources.XXXXX00149
               },

               {
                 System.Windows.Forms.Keys.Delete,
                 global::Launcher.Properties.Resources.XXXXX00150
               },

               {
                 System.Windows.Forms.Keys.End,
                 global::Launcher.Properties.Resources.XXXXX00151
               },

               {
                 System.Windows.Forms.Keys.Prior,
                 global::Launcher.Properties.Resources.XXXXX00152
               },

               {
                 System.Windows.Forms.Keys.Next,
                 global::Launcher.Properties.Resources.XXXXX00153
               },

               {
                 System.Windows.Forms.Keys.Divide,
                 global::Launcher.Properties.Resources.XXXXX00154
               },

               {
                 System.Windows.Forms.Keys.Multiply,
                 global::Launcher.Properties.Resources.XXXXX00155
               },

               {
                 System.Windows.Forms.Keys.Subtract,
                 global::Launcher.Properties.Resources.XXXXX00156
               },

               {
                 System.Windows.Forms.Keys.Add,
                 global::Launcher.Properties.Resources.XXXXX00157
               },

               {
                 System.Windows.Forms.Keys.Decimal,
                 global::Launcher.Properties.Resources.XXXXX00252
               },

               {
                 System.Windows.Forms.Keys.NumPad0,
                 global::Launcher.Properties.Resources.XXXXX00159
               },

               {
                 System.Windows.Forms.Keys.NumPad1,
                 global::Launcher.Properties.Resources.XXXXX00160
               },

               {
                 System.Windows.Forms.Keys.NumPad2,
                 global::Launcher.Properties.Resources.XXXXX00161
               },

               {
                 System.Windows.Forms.Keys.NumPad3,
                 global::Launcher.Properties.Resources.XXXXX00162
               },

               {
                 System.Windows.Forms.Keys.NumPad4,
                 global::Launcher.Properties.Resources.XXXXX00163
               },

               {
                 System.Windows.Forms.Keys.NumPad5,
                 global::Launcher.Properties.Resources.XXXXX00164
               },

               {
                 System.Windows.Forms.Keys.NumPad6,
                 global::Launcher.Properties.Resources.XXXXX00165
               },

               {
                 System.Windows.Forms.Keys.NumPad7,
                 global::Launcher.Properties.Resources.XXXXX00166
               },

               {
                 System.Windows.Forms.Keys.NumPad8,
                 global::Launcher.Properties.Resources.XXXXX00167
               },

               {
                 System.Windows.Forms.Keys.NumPad9,
                 global::Launcher.Properties.Resources.XXXXX00168
               }
             };
           // WheelUp and WheelDown appear here even though this file never assigns them from user
           // input. Only AssignMouseButton produces mouse inputs, and it covers buttons only.
           this.extendKeyNames = new System.Collections.Generic.Dictionary<App.MouseInput, string>
             {

               {
                 App.MouseInput.None,
                 global::Launcher.Properties.Resources.kKeyConfExtendKeysNone
               },

               {
                 App.MouseInput.MouseLeft,
                 global::Launcher.Properties.Resources.XXXXX00067
               },

               {
                 App.MouseInput.MouseRight,
                 global::Launcher.Properties.Resources.XXXXX00068
               },

               {
                 App.MouseInput.MouseMiddle,
                 global::Launcher.Properties.Resources.XXXXX00069
               },

               {
                 App.MouseInput.MouseX1,
                 global::Launcher.Properties.Resources.XXXXX00070
               },

               {
                 App.MouseInput.MouseX2,
                 global::Launcher.Properties.Resources.XXXXX00071
               },

               {
                 App.MouseInput.WheelUp,
                 global::Launcher.Properties.Resources.XXXXX00072
               },

               {
                 App.MouseInput.WheelDown,
                 global::Launcher.Properties.Resources.XXXXX00073
               }
             };
         }
       }


       /// <summary>
       /// Uses the given text directly as the label caption. It also routes wheel turns and clicks
       /// on the label to the shared handlers, so mouse input over a label is handled as over the
       /// background.
       /// </summary>
       private bool
             SetupLabel(System.Windows.Forms.Label label, string text)
       {
         {
           if (null == label)
           {
             return false;
           }
           label.Text = text;
           label.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnAnyMouseWheel);
           label.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnAnyMouseClick);
           return true;
         }
       }


       /// <summary>
       /// The button's Name is replaced with the kind's integer value because OnKeyButtonMouseDown
       /// identifies the row by parsing that name. The entry is then stored in keyInfos, and a
       /// second binding with the same kind replaces the first. When button is null, no handlers
       /// are attached, but the entry is still stored.
       /// </summary>
       private bool
             SetupButton(App.ItemKind kind, System.Windows.Forms.Button button, App.KeySlot slot)
       {
         {
           if (null != button)
           {
             button.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnKeyButtonMouseDown);
             button.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnAnyMouseWheel);
             button.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnKeyButtonPreviewKeyDown);
             button.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyButtonKeyDown);
             button.Leave += new System.EventHandler(this.OnKeyButtonLeave);
             button.Name = ((int)kind).ToString();
           }
           this.keyInfos[kind] = new KeyConfInfo(kind, button, slot);
           return true;
         }
       }


       /// <summary>
       /// Binds a keyboard key to the armed row and clears any mouse input on that row.
       /// </summary>
       private bool
             AssignKey(System.Windows.Forms.Keys key)
       {
         {
           return this.AssignInput(key, App.MouseInput.None);
         }
       }


       /// <summary>
       /// Binds a mouse input to the armed row and clears any keyboard key on that row.
       /// </summary>
       private bool
             AssignExtendKey(App.MouseInput extendKey)
       {
         {
           return this.AssignInput(System.Windows.Forms.Keys.None, extendKey);
         }
       }


       /// <summary>
       /// Converts a WinForms mouse button to the matching mouse input and binds it.
       /// </summary>
       private bool
             AssignMouseButton(System.Windows.Forms.MouseButtons button)
       {
         {
           switch (button)
           {
           case System.Windows.Forms.MouseButtons.Left:

             return this.AssignExtendKey(App.MouseInput.MouseLeft);

           case System.Windows.Forms.MouseButtons.Right:

             return this.AssignExtendKey(App.MouseInput.MouseRight);

           case System.Windows.Forms.MouseButtons.Middle:

             return this.AssignExtendKey(App.MouseInput.MouseMiddle);

           case System.Windows.Forms.MouseButtons.XButton1:

             return this.AssignExtendKey(App.MouseInput.MouseX1);

           case System.Windows.Forms.MouseButtons.XButton2:

             return this.AssignExtendKey(App.MouseInput.MouseX2);

           // Other values, such as MouseButtons.None, bind nothing and return false.
           default:

             return false;
           }
         }
       }


       /// <summary>
       /// Within one slot, an input may be bound to only one row. Any row in that slot that already
       /// holds the key or mouse input loses both of its inputs, and its caption is refreshed.
       /// </summary>
       private void
             ClearDuplicates(System.Windows.Forms.Keys key, App.MouseInput extendKey, App.KeySlot slot)
       {
         {
           foreach (System.Collections.Generic.KeyValuePair<App.ItemKind, KeyConfInfo> current in this.keyInfos)
           {
             // Rows in other slots are left alone, so the same key can be bound once in each slot.
             if (current.Value.Slot() != slot)
             {
             }
             else
             {
               // A keyboard match is tested only when key is not Keys.None. Otherwise, assigning a
               // mouse input would clear every row that has no keyboard key.
               if (System.Windows.Forms.Keys.None != key && current.Value.Key() == key)
               {
                 current.Value.SetKey(System.Windows.Forms.Keys.None);
                 current.Value.SetExtendKey(App.MouseInput.None);
                 current.Value.UpdateText(this.keyNames, this.extendKeyNames);
               }
               else
               {
                 // Likewise MouseInput.None is skipped so assigning a keyboard key leaves rows
                 // without a mouse input alone.
                 if (App.MouseInput.None != extendKey && current.Value.ExtendKey() == extendKey)
                 {
                   current.Value.SetKey(System.Windows.Forms.Keys.None);
                   current.Value.SetExtendKey(App.MouseInput.None);
                   current.Value.UpdateText(this.keyNames, this.extendKeyNames);
                 }
               }
             }
           }
         }
       }


       /// <summary>
       /// Returns the kind of the first row in Capturing state. ItemKind.Max serves as "no row is
       /// capturing".
       /// </summary>
       private App.ItemKind
             FindCapturingItem()
       {
         {
           foreach (System.Collections.Generic.KeyValuePair<App.ItemKind, KeyConfInfo> current in this.keyInfos)
           {
             if (KeyConfInfo.BindState.Capturing == current.Value.State())
             {
               return current.Value.Kind();
             }
           }
           return App.ItemKind.Max;
         }
       }


       /// <summary>
       /// Binds the input to the first row that is Selected or Capturing, and returns false if no
       /// row is armed. Any key or mouse input that arrives while all rows are Idle is therefore
       /// ignored here.
       /// </summary>
       private bool
             AssignInput(System.Windows.Forms.Keys key, App.MouseInput extendKey)
       {
         {
           foreach (System.Collections.Generic.KeyValuePair<App.ItemKind, KeyConfInfo> current in this.keyInfos)
           {
             // A Selected row also accepts input, so one click followed by a key press is enough
             // to bind.
             if (KeyConfInfo.BindState.Capturing == current.Value.State() || KeyConfInfo.BindState.Selected == current.Value.State())
             {
               // Duplicates are cleared before the new input is stored, so the target row keeps
               // it. Resetting every row to Idle also fires ChangeCallback with Idle.
               this.ClearDuplicates(key, extendKey, current.Value.Slot());
               this.SetAllStates(KeyConfInfo.BindState.Idle);
               // Both parts are always written, so a row holds either a keyboard key or a mouse
               // input, never both. For example, binding F1 to a row that had MouseRight leaves it
               // with F1 and MouseInput.None.
               current.Value.SetKey(key);
               current.Value.SetExtendKey(extendKey);
               current.Value.UpdateText(this.keyNames, this.extendKeyNames);
               return true;
             }
           }
           return false;
         }
       }


       /// <summary>
       /// Puts every row in the given state and refreshes each caption. ChangeCallback is then
       /// invoked once, after the loop.
       /// </summary>
       public void
             SetAllStates(KeyConfInfo.BindState state)
       {
         {
           foreach (System.Collections.Generic.KeyValuePair<App.ItemKind, KeyConfInfo> current in this.keyInfos)
           {
             current.Value.SetState(state);
             current.Value.UpdateText(this.keyNames, this.extendKeyNames);
           }
           this.ChangeCallback.Invoke(state);
         }
       }


       /// <summary>
       /// Kinds whose enum values fall in the inclusive range MoveLeft through MoveBack are refused
       /// mouse input. Which kinds lie in that range depends on the enum's declared order.
       /// </summary>
       private bool
             IsMouseAssignable(App.ItemKind kind)
       {
         {
           return kind < App.ItemKind.MoveLeft || kind > App.ItemKind.MoveBack;
         }
       }


       /// <summary>
       /// Moves the clicked row through its states. A click on an Idle row selects it and sets all
       /// other rows to Idle. A click on a Selected row arms it for capture. A mouse press on a
       /// Capturing row binds that button, unless the press is refused.
       /// </summary>
       private void
             OnKeyButtonMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
       {
         {
           // The exact type must be Button. A subclass of Button would be ignored here.
           if (typeof(System.Windows.Forms.Button) != sender.GetType())
           {
             return;
           }
           // The Name was set to the kind's integer value by SetupButton. Any other name would
           // make int.Parse throw.
           int id = int.Parse(((System.Windows.Forms.Control)sender).Name);
           if (id < 0 || (int)App.ItemKind.Max <= id)
           {
             return;
           }
           App.ItemKind kind = (App.ItemKind)id;
           if (null == this.keyInfos || !this.keyInfos.ContainsKey(kind))
           {
             return;
           }
           KeyConfInfo keyConfInfo = this.keyInfos[kind];
           switch (keyConfInfo.State())
           {
           // Clicking an Idle row also cancels a capture in progress on another row, because
           // SetAllStates resets all rows first.
           case KeyConfInfo.BindState.Idle:

             this.SetAllStates(KeyConfInfo.BindState.Idle);
             keyConfInfo.SetState(KeyConfInfo.BindState.Selected);
             keyConfInfo.UpdateText(this.keyNames, this.extendKeyNames);
             return;

           // SetAllStates reports Idle first, and then Capturing is reported separately for this
           // row.
           case KeyConfInfo.BindState.Selected:

             this.SetAllStates(KeyConfInfo.BindState.Idle);
             keyConfInfo.SetState(KeyConfInfo.BindState.Capturing);
             keyConfInfo.UpdateText(this.keyNames, this.extendKeyNames);
             this.ChangeCallback.Invoke(KeyConfInfo.BindState.Capturing);
             return;

           // The left button is always refused, as are rows that cannot take mouse input. Either
           // way a message box is shown and the row keeps capturing.
           case KeyConfInfo.BindState.Capturing:

             if (System.Windows.Forms.MouseButtons.Left == e.Button || !this.IsMouseAssignable(this.FindCapturingItem()))
             {
               MessageBox2.Show(global::Launcher.Properties.Resources.XXXXX00035, global::Launcher.Properties.Resources.kApplicationName);
             }
             else
             {
               // The row returns to Idle even when AssignMouseButton binds nothing, for example
               // with an unmapped button, which ends the capture.
               this.AssignMouseButton(e.Button);
               this.SetAllStates(KeyConfInfo.BindState.Idle);
               keyConfInfo.SetState(KeyConfInfo.BindState.Idle);
               keyConfInfo.UpdateText(this.keyNames, this.extendKeyNames);
             }
             return;
           }
         }
       }


       /// <summary>
       /// Handles clicks on the background and on labels while a row is capturing. It applies the
       /// same refusal rules as the Capturing case of OnKeyButtonMouseDown, and AssignInput resets
       /// the states if the bind succeeds.
       /// </summary>
       private void
             OnAnyMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
       {
         {
           if (App.ItemKind.Max == this.FindCapturingItem())
           {
           }
           else
           {
             if (System.Windows.Forms.MouseButtons.Left == e.Button || !this.IsMouseAssignable(this.FindCapturingItem()))
             {
               MessageBox2.Show(global::Launcher.Properties.Resources.XXXXX00035, global::Launcher.Properties.Resources.kApplicationName);
             }
             else
             {
               this.AssignMouseButton(e.Button);
             }
           }
         }
       }


       /// <summary>
       /// This override does not call the base method. Wheel messages that reach the control itself
       /// therefore neither raise its MouseWheel event nor scroll it, while wheel input over
       /// buttons and labels still reaches OnAnyMouseWheel through their own subscriptions.
       /// </summary>
       protected override void
             OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
       {
         {
         }
       }


       /// <summary>
       /// A non-zero wheel turn while a row is capturing is refused with the message box. Wheel
       /// input is never bound interactively, and the capture stays active.
       /// </summary>
       private void
             OnAnyMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
       {
         {
           if (e.Delta == 0 || this.FindCapturingItem() >= App.ItemKind.Max)
           {
           }
           else
           {
             MessageBox2.Show(global::Launcher.Properties.Resources.XXXXX00035, global::Launcher.Properties.Resources.kApplicationName);
           }
         }
       }


       /// <summary>
       /// When focus leaves any row button, every row returns to Idle, which cancels a pending
       /// selection or capture.
       /// </summary>
       private void
             OnKeyButtonLeave(object sender, System.EventArgs e)
       {
         {
           this.SetAllStates(KeyConfInfo.BindState.Idle);
         }
       }


       /// <summary>
       /// Marks Tab, the arrow keys and Return as input keys. WinForms then delivers them to
       /// KeyDown for binding instead of using them for focus movement or for pressing the button.
       /// </summary>
       private void
             OnKeyButtonPreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
       {
         {
           switch (e.KeyCode)
           {
           case System.Windows.Forms.Keys.Tab:

           case System.Windows.Forms.Keys.Left:

           case System.Windows.Forms.Keys.Up:

           case System.Windows.Forms.Keys.Right:

           case System.Windows.Forms.Keys.Down:

           case System.Windows.Forms.Keys.Return:

             e.IsInputKey = true;
             break;
           }
         }
       }


       /// <summary>
       /// Tests the 0x8000 bit of the state returned for the key's virtual-key code, which is set
       /// while the key is down. This bit tells which physical Shift, Ctrl or Alt key was pressed.
       /// </summary>
       private bool
             IsKeyPressed(System.Windows.Forms.Keys key)
       {
         {
           return (App.NativeKeys.GetAsyncKeyState((int)key) & 32768) == 32768;
         }
       }


       /// <summary>
       /// Matches any key whose enum name starts with "oem", ignoring case. For example,
       /// Keys.OemMinus gives "OemMinus" and is matched.
       /// </summary>
       private bool
             IsOemKey(System.Windows.Forms.Keys key)
       {
         {
           string text = key.ToString();
           return 3 <= text.Length && text.Substring(0, 3).ToLower() == "oem";
         }
       }


       /// <summary>
       /// Uses the same name-prefix test as IsOemKey, with "ime". For example, Keys.IMEConvert is
       /// matched.
       /// </summary>
       private bool
             IsImeKey(System.Windows.Forms.Keys key)
       {
         {
           string text = key.ToString();
           return 3 <= text.Length && text.Substring(0, 3).ToLower() == "ime";
         }
       }


       /// <summary>
       /// Lists the Windows keys, the Apps key, Num Lock and Scroll Lock. OnKeyButtonKeyDown
       /// refuses all of them.
       /// </summary>
       private bool
             IsSystemKey(System.Windows.Forms.Keys key)
       {
         {
           return key == System.Windows.Forms.Keys.LWin || key == System.Windows.Forms.Keys.RWin || key == System.Windows.Forms.Keys.Apps || key == System.Windows.Forms.Keys.NumLock || key == System.Windows.Forms.Keys.Scroll;
         }
       }


       /// <summary>
       /// Checks a key press on a row button and binds it through AssignKey. The refusal checks run
       /// before any row state is examined, so a refused key shows the message even when no row is
       /// armed. An accepted key with no armed row is ignored by AssignInput.
       /// </summary>
       private void
             OnKeyButtonKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
       {
         {
           // In the kStandard layout, Shift and Space are refused before any other check.
           if (App.ControlMode.kStandard == this.mode && (System.Windows.Forms.Keys.ShiftKey == e.KeyCode || System.Windows.Forms.Keys.Space == e.KeyCode))
           {
             MessageBox2.Show(global::Launcher.Properties.Resources.XXXXX00035, global::Launcher.Properties.Resources.kApplicationName);
           }
           else
           {
             // Refuses Keys.None, OEM keys, IME keys and the keys listed in IsSystemKey.
             if (System.Windows.Forms.Keys.None == e.KeyCode || this.IsOemKey(e.KeyCode) || this.IsImeKey(e.KeyCode) || this.IsSystemKey(e.KeyCode))
             {
               MessageBox2.Show(global::Launcher.Properties.Resources.XXXXX00035, global::Launcher.Properties.Resources.kApplicationName);
             }
             else
             {
               System.Windows.Forms.Keys keyCode = e.KeyCode;
               switch (keyCode)
               {
               default:

                 // The outer default case passes any key that is not a modifier to this inner
                 // switch, which refuses F11 and F12 and binds everything else as reported.
                 switch (keyCode)
                 {
                 case System.Windows.Forms.Keys.F11:

                 case System.Windows.Forms.Keys.F12:

                   MessageBox2.Show(global::Launcher.Properties.Resources.XXXXX00035, global::Launcher.Properties.Resources.kApplicationName);
                   break;

                 default:

                   this.AssignKey(e.KeyCode);
                   break;
                 }
                 break;

               // KeyDown reports only the generic ShiftKey, so the left and right keys are checked
               // live and the side-specific code is stored. If neither reads as pressed, nothing
               // is bound. Ctrl and Alt below follow the same steps.
               case System.Windows.Forms.Keys.ShiftKey:

                 if (this.IsKeyPressed(System.Windows.Forms.Keys.LShiftKey))
                 {
                   this.AssignKey(System.Windows.Forms.Keys.LShiftKey);
                 }
                 else
                 {
                   if (this.IsKeyPressed(System.Windows.Forms.Keys.RShiftKey))
                   {
                     this.AssignKey(System.Windows.Forms.Keys.RShiftKey);
                   }
                 }
                 break;

               case System.Windows.Forms.Keys.ControlKey:

                 if (this.IsKeyPressed(System.Windows.Forms.Keys.LControlKey))
                 {
                   this.AssignKey(System.Windows.Forms.Keys.LControlKey);
                 }
                 else
                 {
                   if (this.IsKeyPressed(System.Windows.Forms.Keys.RControlKey))
                   {
                     this.AssignKey(System.Windows.Forms.Keys.RControlKey);
                   }
                 }
                 break;

               case System.Windows.Forms.Keys.Menu:

                 if (this.IsKeyPressed(System.Windows.Forms.Keys.LMenu))
                 {
                   this.AssignKey(System.Windows.Forms.Keys.LMenu);
                 }
                 else
                 {
                   if (this.IsKeyPressed(System.Windows.Forms.Keys.RMenu))
                   {
                     this.AssignKey(System.Windows.Forms.Keys.RMenu);
                   }
                 }
                 break;

               // Pause is dropped with no binding and no message.
               case System.Windows.Forms.Keys.Pause:
                 break;
               }
             }
           }
         }
       }


       /// <summary>
       /// Moves keyboard focus to the pad-info checkbox. When focus leaves a row button this way,
       /// OnKeyButtonLeave resets every row to Idle.
       /// </summary>
       public void
             FocusCheckBox()
       {
         {
           this.checkHidePadInfo.Focus();
         }
       }


       /// <summary>
       /// Raised by user selection and also when code sets SelectedIndex, including the assignment
       /// in CreateKeyControls.
       /// </summary>
       private void
             OnScrollDirectionChanged(object sender, System.EventArgs e)
       {
         {
           // Relies on item order matching ScrollDirection values, as in the setter.
           this.scrollDirection = (App.ScrollDirection)this.scrollDirectionComboBox.SelectedIndex;
         }
       }


       /// <summary>
       /// The row controls are children in Controls, so base.Dispose also disposes them.
       /// </summary>
       protected override void
             Dispose(bool disposing)
       {
         {
           if (disposing && this.components != null)
           {
             this.components.Dispose();
           }
           base.Dispose(disposing);
         }
       }


       /// <summary>
       /// Creates and places the five fixed controls, and batches their setup between
       /// BeginInit/EndInit and SuspendLayout/ResumeLayout. The constructor later overwrites the
       /// texts and the track bar's range and value set here.
       /// </summary>
       private void
             InitializeComponent()
       {
         {
           this.checkHidePadInfo = new System.Windows.Forms.CheckBox();
           this.trackBarMouseSensitivity = new System.Windows.Forms.TrackBar();
           this.labelMouseSensitivityTitle = new System.Windows.Forms.Label();
           this.labelMouseSensitivityLow = new System.Windows.Forms.Label();
           this.labelMouseSensitivityHigh = new System.Windows.Forms.Label();
           this.trackBarMouseSensitivity.BeginInit();
           base.SuspendLayout();
           this.checkHidePadInfo.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
           this.checkHidePadInfo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
           this.checkHidePadInfo.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
           this.checkHidePadInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
           this.checkHidePadInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
           this.checkHidePadInfo.Location = new System.Drawing.Point(3, 3);
           this.checkHidePadInfo.Name = "checkHidePadInfo_";
           this.checkHidePadInfo.Size = new System.Drawing.Size(307, 32);
           this.checkHidePadInfo.TabIndex = 0;
           this.checkHidePadInfo.Text = "*Hide pad information.";
           this.checkHidePadInfo.UseVisualStyleBackColor = false;
           this.trackBarMouseSensitivity.LargeChange = 10;
           this.trackBarMouseSensitivity.Location = new System.Drawing.Point(3, 62);
           this.trackBarMouseSensitivity.Maximum = 100;
           this.trackBarMouseSensitivity.Name = "trackBarMouseSensitivity_";
           this.trackBarMouseSensitivity.Size = new System.Drawing.Size(367, 45);
           this.trackBarMouseSensitivity.TabIndex = 2;
           this.labelMouseSensitivityTitle.Location = new System.Drawing.Point(10, 38);
           this.labelMouseSensitivityTitle.Name = "labelMouseSensitivityTitle_";
           this.labelMouseSensitivityTitle.Size = new System.Drawing.Size(359, 24);
           this.labelMouseSensitivityTitle.TabIndex = 1;
           this.labelMouseSensitivityTitle.Text = "*Mouse speed";
           this.labelMouseSensitivityLow.Location = new System.Drawing.Point(10, 110);
           this.labelMouseSensitivityLow.Name = "labelMouseSensitivityLow_";
           this.labelMouseSensitivityLow.Size = new System.Drawing.Size(79, 15);
           this.labelMouseSensitivityLow.TabIndex = 3;
           this.labelMouseSensitivityLow.Text = "*Low";
           this.labelMouseSensitivityHigh.Location = new System.Drawing.Point(308, 110);
           this.labelMouseSensitivityHigh.Name = "labelMouseSensitivityHigh_";
           this.labelMouseSensitivityHigh.Size = new System.Drawing.Size(61, 15);
           this.labelMouseSensitivityHigh.TabIndex = 4;
           this.labelMouseSensitivityHigh.Text = "*High";
           this.labelMouseSensitivityHigh.TextAlign = System.Drawing.ContentAlignment.TopRight;
           base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
           base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.BackColor = System.Drawing.Color.FromArgb(63, 63, 63);
           base.Controls.Add(this.labelMouseSensitivityHigh);
           base.Controls.Add(this.labelMouseSensitivityLow);
           base.Controls.Add(this.labelMouseSensitivityTitle);
           base.Controls.Add(this.trackBarMouseSensitivity);
           base.Controls.Add(this.checkHidePadInfo);
           this.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
           base.Name = "KeyConfig";
           base.Size = new System.Drawing.Size(392, 257);
           this.trackBarMouseSensitivity.EndInit();
           base.ResumeLayout(false);
           base.PerformLayout();
         }
       }
     }
   }
