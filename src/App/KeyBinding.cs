using System;
using Launcher.Properties;

namespace App
{
	/// <summary>
	/// Pairs a bindable action with its slot flag and the resource text shown for it in the key
	/// settings list.
	/// </summary>
	public class KeyBinding
	{
		private ItemKind action;
		private FlagState slot;
		private string resourceName;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KeyBinding(ItemKind action, FlagState slot, string resourceName)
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

		public FlagState Slot
		{
			get { return slot; }
			set { slot = value; }
		}

		public string ResourceName
		{
			get { return resourceName; }
			// The setter is private and empty, so the name is fixed once set by the constructor.
			private set { }
		}

		/// <summary>
		/// Lists the actions shown for the default scheme, in display order; ACTION, GUARD_SHOT's
		/// battery twin and team skill are left out, so those keys keep their map values and are
		/// not editable here.
		/// </summary>
		private static KeyBinding[] CreateDefaultBindings()
		{
			// Each call returns new objects, so callers may change Action or Slot without
			// affecting later lists.
			return new KeyBinding[]
			{
				new KeyBinding(ItemKind.MOVE_FORWARD, FlagState.None, Resources.XXXXX00222),
				new KeyBinding(ItemKind.MOVE_BACK, FlagState.None, Resources.XXXXX00223),
				new KeyBinding(ItemKind.MOVE_LEFT, FlagState.None, Resources.XXXXX00224),
				new KeyBinding(ItemKind.MOVE_RIGHT, FlagState.None, Resources.XXXXX00225),
				new KeyBinding(ItemKind.SUPER_ACTION, FlagState.None, Resources.XXXXX00237),
				new KeyBinding(ItemKind.SKILL_A, FlagState.None, Resources.XXXXX00038),
				new KeyBinding(ItemKind.SKILL_B, FlagState.None, Resources.XXXXX00039),
				new KeyBinding(ItemKind.SKILL_Y, FlagState.None, Resources.XXXXX00040),
				new KeyBinding(ItemKind.SKILL_CHANGE, FlagState.None, Resources.XXXXX00041),
				new KeyBinding(ItemKind.SKILL_A_1, FlagState.None, Resources.XXXXX00226),
				new KeyBinding(ItemKind.SKILL_A_2, FlagState.None, Resources.XXXXX00227),
				new KeyBinding(ItemKind.SKILL_A_3, FlagState.None, Resources.XXXXX00228),
				new KeyBinding(ItemKind.SKILL_B_1, FlagState.None, Resources.XXXXX00229),
				new KeyBinding(ItemKind.SKILL_B_2, FlagState.None, Resources.XXXXX00230),
				new KeyBinding(ItemKind.SKILL_B_3, FlagState.None, Resources.XXXXX00231),
				new KeyBinding(ItemKind.SKILL_Y_1, FlagState.None, Resources.XXXXX00232),
				new KeyBinding(ItemKind.SKILL_Y_2, FlagState.None, Resources.XXXXX00233),
				new KeyBinding(ItemKind.SKILL_Y_3, FlagState.None, Resources.XXXXX00234),
				new KeyBinding(ItemKind.GUARD_SHOT, FlagState.None, Resources.XXXXX00051),
				new KeyBinding(ItemKind.SP_ACTION, FlagState.None, Resources.XXXXX00052),
				new KeyBinding(ItemKind.CAMERA_ZOOM_IN, FlagState.None, Resources.XXXXX00055),
				new KeyBinding(ItemKind.CAMERA_ZOOM_OUT, FlagState.None, Resources.XXXXX00056),
				new KeyBinding(ItemKind.CAMERA_RESET, FlagState.None, Resources.XXXXX00057),
				new KeyBinding(ItemKind.GAME_MENU, FlagState.None, Resources.XXXXX00058),
				new KeyBinding(ItemKind.MAP_MENU, FlagState.None, Resources.XXXXX00059),
				new KeyBinding(ItemKind.VOICE_MACRO, FlagState.None, Resources.XXXXX00060),
				new KeyBinding(ItemKind.VOICE_MACRO_TOP, FlagState.None, Resources.XXXXX00061),
				new KeyBinding(ItemKind.VOICE_MACRO_LEFT, FlagState.None, Resources.XXXXX00062),
				new KeyBinding(ItemKind.VOICE_MACRO_RIGHT, FlagState.None, Resources.XXXXX00063),
				new KeyBinding(ItemKind.VOICE_MACRO_BOTTOM, FlagState.None, Resources.XXXXX00064),
				new KeyBinding(ItemKind.BTNONLY_BATTERY_RELOAD, FlagState.None, Resources.XXXXX00066),
				new KeyBinding(ItemKind.BTNONLY_BATTERY_CHANGE, FlagState.None, Resources.XXXXX00236),
				new KeyBinding(ItemKind.BTNONLY_SKILL_CHANGE, FlagState.None, Resources.XXXXX00251),
			};
		}

		/// <summary>
		/// This scheme lists SKILL_A_1 to SKILL_Y_3 with their own texts instead of the skill and
		/// skill change rows, since those four keys are unbound in its map, and adds team skill
		/// while dropping the voice macro directions and mouse skill change.
		/// </summary>
		private static KeyBinding[] CreateAlternateBindings()
		{
			return new KeyBinding[]
			{
				new KeyBinding(ItemKind.MOVE_FORWARD, FlagState.None, Resources.XXXXX00222),
				new KeyBinding(ItemKind.MOVE_BACK, FlagState.None, Resources.XXXXX00223),
				new KeyBinding(ItemKind.MOVE_LEFT, FlagState.None, Resources.XXXXX00224),
				new KeyBinding(ItemKind.MOVE_RIGHT, FlagState.None, Resources.XXXXX00225),
				new KeyBinding(ItemKind.SUPER_ACTION, FlagState.None, Resources.XXXXX00237),
				new KeyBinding(ItemKind.SKILL_A_1, FlagState.None, Resources.XXXXX00265),
				new KeyBinding(ItemKind.SKILL_A_2, FlagState.None, Resources.XXXXX00266),
				new KeyBinding(ItemKind.SKILL_A_3, FlagState.None, Resources.XXXXX00267),
				new KeyBinding(ItemKind.SKILL_B_1, FlagState.None, Resources.XXXXX00268),
				new KeyBinding(ItemKind.SKILL_B_2, FlagState.None, Resources.XXXXX00269),
				new KeyBinding(ItemKind.SKILL_B_3, FlagState.None, Resources.XXXXX00270),
				new KeyBinding(ItemKind.SKILL_Y_1, FlagState.None, Resources.XXXXX00271),
				new KeyBinding(ItemKind.SKILL_Y_2, FlagState.None, Resources.XXXXX00272),
				new KeyBinding(ItemKind.SKILL_Y_3, FlagState.None, Resources.XXXXX00273),
				new KeyBinding(ItemKind.GUARD_SHOT, FlagState.None, Resources.XXXXX00051),
				new KeyBinding(ItemKind.SP_ACTION, FlagState.None, Resources.XXXXX00052),
				new KeyBinding(ItemKind.CAMERA_ZOOM_IN, FlagState.None, Resources.XXXXX00055),
				new KeyBinding(ItemKind.CAMERA_ZOOM_OUT, FlagState.None, Resources.XXXXX00056),
				new KeyBinding(ItemKind.CAMERA_RESET, FlagState.None, Resources.XXXXX00057),
				new KeyBinding(ItemKind.GAME_MENU, FlagState.None, Resources.XXXXX00058),
				new KeyBinding(ItemKind.MAP_MENU, FlagState.None, Resources.XXXXX00059),
				new KeyBinding(ItemKind.BTNONLY_TEAM_SKILL, FlagState.None, Resources.XXXXX00274),
				new KeyBinding(ItemKind.VOICE_MACRO, FlagState.None, Resources.XXXXX00060),
				new KeyBinding(ItemKind.BTNONLY_BATTERY_RELOAD, FlagState.None, Resources.XXXXX00066),
				new KeyBinding(ItemKind.BTNONLY_BATTERY_CHANGE, FlagState.None, Resources.XXXXX00236),
			};
		}

		/// <summary>
		/// Any SortOrder value other than Alternate shows the default list, while
		/// GetKeyMapForLayout gives every non-Default value the alternate map, so new values would
		/// show mismatched lists.
		/// </summary>
		public static KeyBinding[] ForLayout(SortOrder sortOrder)
		{
			switch (sortOrder)
			{
				case SortOrder.Default:
					return CreateDefaultBindings();
				case SortOrder.Alternate:
					return CreateAlternateBindings();
				default:
					return CreateDefaultBindings();
			}
		}
	}
}
