/*
 * Describes one row of the key settings list: the action it edits, a slot, and the resource text
 * shown for it. ForLayout chooses between two fixed row lists by ControlMode and builds new
 * objects on every call. Callers may therefore change Action or Slot on the returned rows without
 * affecting later lists. The default list has 33 rows and the alternate list 25, against the 36
 * key fields KeyConfData stores.
 */
using System;
using Launcher.Properties;

namespace App
{
	public class KeyBinding
	{
		/// <summary>
		/// Settable after construction, so a row can be pointed at a different action.
		/// </summary>
		private ItemKind action;
		/// <summary>
		/// Both list builders start every row at KeySlot.None; other values arrive only through
		/// Slot.
		/// </summary>
		private KeySlot slot;
		/// <summary>
		/// Only the constructor assigns this field, so the text stays fixed for the row's lifetime.
		/// </summary>
		private string resourceName;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KeyBinding(ItemKind action, KeySlot slot, string resourceName)
		{
			this.action = action;
			this.slot = slot;
			this.resourceName = resourceName;
		}

		public ItemKind Action
		{
			get { return action; }
			set { action = value; }
		}

		public KeySlot Slot
		{
			get { return slot; }
			set { slot = value; }
		}

		public string ResourceName
		{
			get { return resourceName; }
			private set { }
		}

		/// <summary>
		/// Lists the actions shown for the default scheme, in display order; Action, GuardShot's
		/// battery twin and team skill are left out, so those keys keep their map values and are
		/// not editable here.
		/// </summary>
		private static KeyBinding[] CreateDefaultBindings()
		{
			// Array order is display order, and no ItemKind appears twice. Each ChangeSkill row
			// here uses the XXXXX00226 to XXXXX00234 texts, which the alternate list replaces with
			// its own.
			return new KeyBinding[]
			{
				new KeyBinding(ItemKind.MoveFront, KeySlot.None, Resources.XXXXX00222),
				new KeyBinding(ItemKind.MoveBack, KeySlot.None, Resources.XXXXX00223),
				new KeyBinding(ItemKind.MoveLeft, KeySlot.None, Resources.XXXXX00224),
				new KeyBinding(ItemKind.MoveRight, KeySlot.None, Resources.XXXXX00225),
				new KeyBinding(ItemKind.SuperAction, KeySlot.None, Resources.XXXXX00237),
				new KeyBinding(ItemKind.SkillA, KeySlot.None, Resources.XXXXX00038),
				new KeyBinding(ItemKind.SkillB, KeySlot.None, Resources.XXXXX00039),
				new KeyBinding(ItemKind.SkillY, KeySlot.None, Resources.XXXXX00040),
				new KeyBinding(ItemKind.ChangeSkill, KeySlot.None, Resources.XXXXX00041),
				new KeyBinding(ItemKind.ChangeSkillA1, KeySlot.None, Resources.XXXXX00226),
				new KeyBinding(ItemKind.ChangeSkillA2, KeySlot.None, Resources.XXXXX00227),
				new KeyBinding(ItemKind.ChangeSkillA3, KeySlot.None, Resources.XXXXX00228),
				new KeyBinding(ItemKind.ChangeSkillB1, KeySlot.None, Resources.XXXXX00229),
				new KeyBinding(ItemKind.ChangeSkillB2, KeySlot.None, Resources.XXXXX00230),
				new KeyBinding(ItemKind.ChangeSkillB3, KeySlot.None, Resources.XXXXX00231),
				new KeyBinding(ItemKind.ChangeSkillY1, KeySlot.None, Resources.XXXXX00232),
				new KeyBinding(ItemKind.ChangeSkillY2, KeySlot.None, Resources.XXXXX00233),
				new KeyBinding(ItemKind.ChangeSkillY3, KeySlot.None, Resources.XXXXX00234),
				new KeyBinding(ItemKind.GuardShot, KeySlot.None, Resources.XXXXX00051),
				new KeyBinding(ItemKind.SpAction, KeySlot.None, Resources.XXXXX00052),
				new KeyBinding(ItemKind.CameraZoomIn, KeySlot.None, Resources.XXXXX00055),
				new KeyBinding(ItemKind.CameraZoomOut, KeySlot.None, Resources.XXXXX00056),
				new KeyBinding(ItemKind.CameraReset, KeySlot.None, Resources.XXXXX00057),
				new KeyBinding(ItemKind.GameMenu, KeySlot.None, Resources.XXXXX00058),
				new KeyBinding(ItemKind.MapMenu, KeySlot.None, Resources.XXXXX00059),
				new KeyBinding(ItemKind.VoiceMacro, KeySlot.None, Resources.XXXXX00060),
				new KeyBinding(ItemKind.VoiceMacroTop, KeySlot.None, Resources.XXXXX00061),
				new KeyBinding(ItemKind.VoiceMacroLeft, KeySlot.None, Resources.XXXXX00062),
				new KeyBinding(ItemKind.VoiceMacroRight, KeySlot.None, Resources.XXXXX00063),
				new KeyBinding(ItemKind.VoiceMacroBottom, KeySlot.None, Resources.XXXXX00064),
				new KeyBinding(ItemKind.BatteryReload, KeySlot.None, Resources.XXXXX00066),
				new KeyBinding(ItemKind.BatteryChange, KeySlot.None, Resources.XXXXX00236),
				new KeyBinding(ItemKind.SkillChangeMouse, KeySlot.None, Resources.XXXXX00251),
			};
		}

		/// <summary>
		/// This scheme lists ChangeSkillA1 to ChangeSkillY3 with their own texts instead of the skill and
		/// skill change rows, since those four keys are unbound in its map, and adds team skill
		/// while dropping the voice macro directions and mouse skill change.
		/// </summary>
		private static KeyBinding[] CreateAlternateBindings()
		{
			// Rows shared with the default list reuse the same resource entries, for example
			// SuperAction with XXXXX00237 and BatteryChange with XXXXX00236. Only the ChangeSkill
			// rows and the TeamSkillJoin row carry texts of their own. Of the fields left out,
			// SkillA, SkillB, SkillY, ChangeSkill and SkillChangeMouse are 0 in the alternate
			// maps. Action, BatteryShot and the four voice macro directions keep nonzero defaults.
			return new KeyBinding[]
			{
				new KeyBinding(ItemKind.MoveFront, KeySlot.None, Resources.XXXXX00222),
				new KeyBinding(ItemKind.MoveBack, KeySlot.None, Resources.XXXXX00223),
				new KeyBinding(ItemKind.MoveLeft, KeySlot.None, Resources.XXXXX00224),
				new KeyBinding(ItemKind.MoveRight, KeySlot.None, Resources.XXXXX00225),
				new KeyBinding(ItemKind.SuperAction, KeySlot.None, Resources.XXXXX00237),
				new KeyBinding(ItemKind.ChangeSkillA1, KeySlot.None, Resources.XXXXX00265),
				new KeyBinding(ItemKind.ChangeSkillA2, KeySlot.None, Resources.XXXXX00266),
				new KeyBinding(ItemKind.ChangeSkillA3, KeySlot.None, Resources.XXXXX00267),
				new KeyBinding(ItemKind.ChangeSkillB1, KeySlot.None, Resources.XXXXX00268),
				new KeyBinding(ItemKind.ChangeSkillB2, KeySlot.None, Resources.XXXXX00269),
				new KeyBinding(ItemKind.ChangeSkillB3, KeySlot.None, Resources.XXXXX00270),
				new KeyBinding(ItemKind.ChangeSkillY1, KeySlot.None, Resources.XXXXX00271),
				new KeyBinding(ItemKind.ChangeSkillY2, KeySlot.None, Resources.XXXXX00272),
				new KeyBinding(ItemKind.ChangeSkillY3, KeySlot.None, Resources.XXXXX00273),
				new KeyBinding(ItemKind.GuardShot, KeySlot.None, Resources.XXXXX00051),
				new KeyBinding(ItemKind.SpAction, KeySlot.None, Resources.XXXXX00052),
				new KeyBinding(ItemKind.CameraZoomIn, KeySlot.None, Resources.XXXXX00055),
				new KeyBinding(ItemKind.CameraZoomOut, KeySlot.None, Resources.XXXXX00056),
				new KeyBinding(ItemKind.CameraReset, KeySlot.None, Resources.XXXXX00057),
				new KeyBinding(ItemKind.GameMenu, KeySlot.None, Resources.XXXXX00058),
				new KeyBinding(ItemKind.MapMenu, KeySlot.None, Resources.XXXXX00059),
				new KeyBinding(ItemKind.TeamSkillJoin, KeySlot.None, Resources.XXXXX00274),
				new KeyBinding(ItemKind.VoiceMacro, KeySlot.None, Resources.XXXXX00060),
				new KeyBinding(ItemKind.BatteryReload, KeySlot.None, Resources.XXXXX00066),
				new KeyBinding(ItemKind.BatteryChange, KeySlot.None, Resources.XXXXX00236),
			};
		}

		/// <summary>
		/// Any ControlMode value other than kStandard shows the default list, while
		/// GetKeyMapForLayout gives every non-kCross value the alternate map, so new values would
		/// show mismatched lists.
		/// </summary>
		public static KeyBinding[] ForLayout(ControlMode controlMode)
		{
			// Example: kStandard returns the 25-row alternate list and kCross the 33-row default
			// list. For these two values the list agrees with GetKeyMapForLayout: kCross goes with
			// the default or AZERTY default map, kStandard with an alternate map.
			switch (controlMode)
			{
				case ControlMode.kCross:
					return CreateDefaultBindings();
				case ControlMode.kStandard:
					return CreateAlternateBindings();
				default:
					return CreateDefaultBindings();
			}
		}
	}
}
