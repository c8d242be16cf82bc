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
		/// Lists the actions shown for the default scheme, in display order; Action, GuardShot's
		/// battery twin and team skill are left out, so those keys keep their map values and are
		/// not editable here.
		/// </summary>
		private static KeyBinding[] CreateDefaultBindings()
		{
			// Each call returns new objects, so callers may change Action or Slot without
			// affecting later lists.
			return new KeyBinding[]
			{
				new KeyBinding(ItemKind.MoveFront, FlagState.None, Resources.XXXXX00222),
				new KeyBinding(ItemKind.MoveBack, FlagState.None, Resources.XXXXX00223),
				new KeyBinding(ItemKind.MoveLeft, FlagState.None, Resources.XXXXX00224),
				new KeyBinding(ItemKind.MoveRight, FlagState.None, Resources.XXXXX00225),
				new KeyBinding(ItemKind.SuperAction, FlagState.None, Resources.XXXXX00237),
				new KeyBinding(ItemKind.SkillA, FlagState.None, Resources.XXXXX00038),
				new KeyBinding(ItemKind.SkillB, FlagState.None, Resources.XXXXX00039),
				new KeyBinding(ItemKind.SkillY, FlagState.None, Resources.XXXXX00040),
				new KeyBinding(ItemKind.ChangeSkill, FlagState.None, Resources.XXXXX00041),
				new KeyBinding(ItemKind.ChangeSkillA1, FlagState.None, Resources.XXXXX00226),
				new KeyBinding(ItemKind.ChangeSkillA2, FlagState.None, Resources.XXXXX00227),
				new KeyBinding(ItemKind.ChangeSkillA3, FlagState.None, Resources.XXXXX00228),
				new KeyBinding(ItemKind.ChangeSkillB1, FlagState.None, Resources.XXXXX00229),
				new KeyBinding(ItemKind.ChangeSkillB2, FlagState.None, Resources.XXXXX00230),
				new KeyBinding(ItemKind.ChangeSkillB3, FlagState.None, Resources.XXXXX00231),
				new KeyBinding(ItemKind.ChangeSkillY1, FlagState.None, Resources.XXXXX00232),
				new KeyBinding(ItemKind.ChangeSkillY2, FlagState.None, Resources.XXXXX00233),
				new KeyBinding(ItemKind.ChangeSkillY3, FlagState.None, Resources.XXXXX00234),
				new KeyBinding(ItemKind.GuardShot, FlagState.None, Resources.XXXXX00051),
				new KeyBinding(ItemKind.SpAction, FlagState.None, Resources.XXXXX00052),
				new KeyBinding(ItemKind.CameraZoomIn, FlagState.None, Resources.XXXXX00055),
				new KeyBinding(ItemKind.CameraZoomOut, FlagState.None, Resources.XXXXX00056),
				new KeyBinding(ItemKind.CameraReset, FlagState.None, Resources.XXXXX00057),
				new KeyBinding(ItemKind.GameMenu, FlagState.None, Resources.XXXXX00058),
				new KeyBinding(ItemKind.MapMenu, FlagState.None, Resources.XXXXX00059),
				new KeyBinding(ItemKind.VoiceMacro, FlagState.None, Resources.XXXXX00060),
				new KeyBinding(ItemKind.VoiceMacroTop, FlagState.None, Resources.XXXXX00061),
				new KeyBinding(ItemKind.VoiceMacroLeft, FlagState.None, Resources.XXXXX00062),
				new KeyBinding(ItemKind.VoiceMacroRight, FlagState.None, Resources.XXXXX00063),
				new KeyBinding(ItemKind.VoiceMacroBottom, FlagState.None, Resources.XXXXX00064),
				new KeyBinding(ItemKind.BatteryReload, FlagState.None, Resources.XXXXX00066),
				new KeyBinding(ItemKind.BatteryChange, FlagState.None, Resources.XXXXX00236),
				new KeyBinding(ItemKind.SkillChangeMouse, FlagState.None, Resources.XXXXX00251),
			};
		}

		/// <summary>
		/// This scheme lists ChangeSkillA1 to ChangeSkillY3 with their own texts instead of the skill and
		/// skill change rows, since those four keys are unbound in its map, and adds team skill
		/// while dropping the voice macro directions and mouse skill change.
		/// </summary>
		private static KeyBinding[] CreateAlternateBindings()
		{
			return new KeyBinding[]
			{
				new KeyBinding(ItemKind.MoveFront, FlagState.None, Resources.XXXXX00222),
				new KeyBinding(ItemKind.MoveBack, FlagState.None, Resources.XXXXX00223),
				new KeyBinding(ItemKind.MoveLeft, FlagState.None, Resources.XXXXX00224),
				new KeyBinding(ItemKind.MoveRight, FlagState.None, Resources.XXXXX00225),
				new KeyBinding(ItemKind.SuperAction, FlagState.None, Resources.XXXXX00237),
				new KeyBinding(ItemKind.ChangeSkillA1, FlagState.None, Resources.XXXXX00265),
				new KeyBinding(ItemKind.ChangeSkillA2, FlagState.None, Resources.XXXXX00266),
				new KeyBinding(ItemKind.ChangeSkillA3, FlagState.None, Resources.XXXXX00267),
				new KeyBinding(ItemKind.ChangeSkillB1, FlagState.None, Resources.XXXXX00268),
				new KeyBinding(ItemKind.ChangeSkillB2, FlagState.None, Resources.XXXXX00269),
				new KeyBinding(ItemKind.ChangeSkillB3, FlagState.None, Resources.XXXXX00270),
				new KeyBinding(ItemKind.ChangeSkillY1, FlagState.None, Resources.XXXXX00271),
				new KeyBinding(ItemKind.ChangeSkillY2, FlagState.None, Resources.XXXXX00272),
				new KeyBinding(ItemKind.ChangeSkillY3, FlagState.None, Resources.XXXXX00273),
				new KeyBinding(ItemKind.GuardShot, FlagState.None, Resources.XXXXX00051),
				new KeyBinding(ItemKind.SpAction, FlagState.None, Resources.XXXXX00052),
				new KeyBinding(ItemKind.CameraZoomIn, FlagState.None, Resources.XXXXX00055),
				new KeyBinding(ItemKind.CameraZoomOut, FlagState.None, Resources.XXXXX00056),
				new KeyBinding(ItemKind.CameraReset, FlagState.None, Resources.XXXXX00057),
				new KeyBinding(ItemKind.GameMenu, FlagState.None, Resources.XXXXX00058),
				new KeyBinding(ItemKind.MapMenu, FlagState.None, Resources.XXXXX00059),
				new KeyBinding(ItemKind.TeamSkillJoin, FlagState.None, Resources.XXXXX00274),
				new KeyBinding(ItemKind.VoiceMacro, FlagState.None, Resources.XXXXX00060),
				new KeyBinding(ItemKind.BatteryReload, FlagState.None, Resources.XXXXX00066),
				new KeyBinding(ItemKind.BatteryChange, FlagState.None, Resources.XXXXX00236),
			};
		}

		/// <summary>
		/// Any SortOrder value other than kStandard shows the default list, while
		/// GetKeyMapForLayout gives every non-kCross value the alternate map, so new values would
		/// show mismatched lists.
		/// </summary>
		public static KeyBinding[] ForLayout(SortOrder sortOrder)
		{
			switch (sortOrder)
			{
				case SortOrder.kCross:
					return CreateDefaultBindings();
				case SortOrder.kStandard:
					return CreateAlternateBindings();
				default:
					return CreateDefaultBindings();
			}
		}
	}
}
