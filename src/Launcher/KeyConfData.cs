using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using App;
using System.Threading;

namespace Launcher
{
	[DataContract]
	public class KeyConfData
	{
		[DataMember(Name = "MoveLeft")]
		public int MoveLeft;
		[DataMember(Name = "MoveFront")]
		public int MoveFront;
		[DataMember(Name = "MoveRight")]
		public int MoveRight;
		[DataMember(Name = "MoveBack")]
		public int MoveBack;
		[DataMember(Name = "Action")]
		public int Action;
		[DataMember(Name = "SuperAction")]
		public int SuperAction;
		[DataMember(Name = "SkillA")]
		public int SkillA;
		[DataMember(Name = "SkillB")]
		public int SkillB;
		[DataMember(Name = "SkillY")]
		public int SkillY;
		[DataMember(Name = "ChangeSkill")]
		public int ChangeSkill;
		[DataMember(Name = "ChangeSkillA1")]
		public int ChangeSkillA1;
		[DataMember(Name = "ChangeSkillA2")]
		public int ChangeSkillA2;
		[DataMember(Name = "ChangeSkillA3")]
		public int ChangeSkillA3;
		[DataMember(Name = "ChangeSkillB1")]
		public int ChangeSkillB1;
		[DataMember(Name = "ChangeSkillB2")]
		public int ChangeSkillB2;
		[DataMember(Name = "ChangeSkillB3")]
		public int ChangeSkillB3;
		[DataMember(Name = "ChangeSkillY1")]
		public int ChangeSkillY1;
		[DataMember(Name = "ChangeSkillY2")]
		public int ChangeSkillY2;
		[DataMember(Name = "ChangeSkillY3")]
		public int ChangeSkillY3;
		[DataMember(Name = "GuardShot")]
		public int GuardShot;
		[DataMember(Name = "SpAction")]
		public int SpAction;
		[DataMember(Name = "CameraZoomIn")]
		public int CameraZoomIn;
		[DataMember(Name = "CameraZoomOut")]
		public int CameraZoomOut;
		[DataMember(Name = "CameraReset")]
		public int CameraReset;
		[DataMember(Name = "GameMenu")]
		public int GameMenu;
		[DataMember(Name = "MapMenu")]
		public int MapMenu;
		[DataMember(Name = "VoiceMacro")]
		public int VoiceMacro;
		[DataMember(Name = "VoiceMacroTop")]
		public int VoiceMacroTop;
		[DataMember(Name = "VoiceMacroLeft")]
		public int VoiceMacroLeft;
		[DataMember(Name = "VoiceMacroRight")]
		public int VoiceMacroRight;
		[DataMember(Name = "VoiceMacroBottom")]
		public int VoiceMacroBottom;
		[DataMember(Name = "BatteryShot")]
		public int BatteryShot;
		[DataMember(Name = "BatteryReload")]
		public int BatteryReload;
		[DataMember(Name = "BatteryChange")]
		public int BatteryChange;
		[DataMember(Name = "SkillChangeMouse")]
		public int SkillChangeMouse;
		[DataMember(Name = "TeamSkillJoin")]
		public int TeamSkillJoin;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KeyConfData(SortOrder type)
		{
			LoadKeys(type);
		}

		/// <summary>
		/// DataContractJsonSerializer skips constructors, so every int field starts at -1 here; a
		/// key absent from older saved JSON keeps -1 and is filled later by MergeDefaults.
		/// </summary>
		[OnDeserializing]
		public void InitializeDefaults(StreamingContext sc)
		{
			// 追加したキーメンバ対応
			// キーメンバが未定義の場合は-1が入っているので置き換えます
			foreach (var field in this.GetType().GetFields())
			{
				if (typeof(Int32) == field.FieldType)
				{
					field.SetValue(this, -1);
				}
			}
		}
		/// <summary>
		/// Call after loading saved settings: each field still at -1 takes the default for this
		/// layout, or 0 when that default key is already bound elsewhere.
		/// </summary>
		public void MergeDefaults(SortOrder sortOrder)
		{
			KeyConfData defaultKeyConfData = new KeyConfData(sortOrder);
			foreach (var field in this.GetType().GetFields())
			{
				if (typeof(int) == field.FieldType)
				{
					// Fields are processed in declaration order, so a default assigned to an
					// earlier field counts as taken when a later field is checked.
					field.SetValue(this, this.adaptKey((int)field.GetValue(this), (int)field.GetValue(defaultKeyConfData)));
				}
			}
		}
		/// <summary>
		/// Returns keyValue unless it is -1; otherwise the default, or 0 when any int field already
		/// holds the default. Example: MapMenu is -1 with default 'M', but another field is 'M', so
		/// MapMenu becomes 0.
		/// </summary>
		private int adaptKey(int keyValue, int defaultKeyValue)
		{
			if (-1 != keyValue) //同じキーが複数定義されているかの判定処理が入っているので注意
			{
				return keyValue;
			}
			else
			{
				// Changing the unbound value away from -1 must also change InitializeDefaults, or
				// missing keys stop being detected.
				foreach (var field in this.GetType().GetFields())
				{
					// This duplicate check scans the whole object, including fields still at -1,
					// so a default of -1 would always count as taken.
					if ((typeof(Int32) == field.FieldType) && (defaultKeyValue == (int)field.GetValue(this)))
					{
						return 0;
					}
				}
			}
			return defaultKeyValue;
		}

		/// <summary>
		/// キーの初期値取得
		/// </summary>
		public static Dictionary<ItemKind, int> GetDefaultKeyMap()
		{
			// Values are key codes: letters and digits use their uppercase character codes, and
			// 256, 512 and 1024 are values outside the 0 to 255 key range, used for the action,
			// guard shot and camera reset entries.
			var btn_conf = new Dictionary<ItemKind, int>
		{
			{ItemKind.MOVE_FORWARD,('W')},			// 前
			{ItemKind.MOVE_BACK,('S')},				// 後
			{ItemKind.MOVE_LEFT,('A')},				// 左
			{ItemKind.MOVE_RIGHT,('D')},			// 右
			{ItemKind.ACTION,(256)},
			{ItemKind.SUPER_ACTION,('F')},
			{ItemKind.SKILL_A,('3')},
			{ItemKind.SKILL_B,('2')},
			{ItemKind.SKILL_Y,('1')},
			{ItemKind.SKILL_CHANGE,(160)},		// 左SHIFT
			{ItemKind.SKILL_A_1,(97)},				// テンキー1
			{ItemKind.SKILL_A_2,(98)},				// テンキー2
			{ItemKind.SKILL_A_3,(99)},				// テンキー3
			{ItemKind.SKILL_B_1,(100)},				// テンキー4
			{ItemKind.SKILL_B_2,(101)},				// テンキー5
			{ItemKind.SKILL_B_3,(102)},				// テンキー6
			{ItemKind.SKILL_Y_1,(103)},				// テンキー7
			{ItemKind.SKILL_Y_2,(104)},				// テンキー8
			{ItemKind.SKILL_Y_3,(105)},				// テンキー9
			{ItemKind.GUARD_SHOT,(512)},
			{ItemKind.SP_ACTION,('E')},
			{ItemKind.CAMERA_ZOOM_IN,(34)},			// PageDown
			{ItemKind.CAMERA_ZOOM_OUT,(33)},			// PageUp
			{ItemKind.CAMERA_RESET,(1024)},
			{ItemKind.GAME_MENU,(27)},			// ESC
			{ItemKind.MAP_MENU,('M')},
			{ItemKind.BTNONLY_TEAM_SKILL,(0)},
			{ItemKind.VOICE_MACRO,('V')},				// ボイスマクロ
			{ItemKind.VOICE_MACRO_TOP,(112)},		// F1
			{ItemKind.VOICE_MACRO_LEFT,(113)},		// F2
			{ItemKind.VOICE_MACRO_RIGHT,(114)},		// F3
			{ItemKind.VOICE_MACRO_BOTTOM,(115)},	// F4
			{ItemKind.BTNONLY_BATTERY_SHOT,(256)},
			{ItemKind.BTNONLY_BATTERY_RELOAD,('R')},
			{ItemKind.BTNONLY_BATTERY_CHANGE,('C')},
			{ItemKind.BTNONLY_SKILL_CHANGE,(32)},	// スペース
			};

			return btn_conf;
		}

		/// <summary>
		/// キーの初期値取得 AZERTY配列用
		/// </summary>
		public static Dictionary<ItemKind, int> GetAzertyKeyMap()
		{
			// Each call builds a fresh dictionary, so overwriting entries here does not change
			// later results of GetDefaultKeyMap.
			Dictionary<ItemKind, int> keyConfig = GetDefaultKeyMap();
			keyConfig[ItemKind.MOVE_FORWARD] = ('Z');
			// S and D are the same keys on both layouts; only forward and left move.
			keyConfig[ItemKind.MOVE_BACK] = ('S');
			keyConfig[ItemKind.MOVE_LEFT] = ('Q');
			keyConfig[ItemKind.MOVE_RIGHT] = ('D');
			return keyConfig;
		}

		/// <summary>
		/// キーの初期値取得
		/// </summary>
		public static Dictionary<ItemKind, int> GetAlternateKeyMap()
		{
			// In this scheme the three skill keys and skill change are unbound (0), and the digit
			// row selects skills directly.
			Dictionary<ItemKind, int> btn_conf = new Dictionary<ItemKind, int>
			{
				{ItemKind.MOVE_FORWARD,		('W') },			// 前
				{ItemKind.MOVE_BACK,		('S') },				// 後
				{ItemKind.MOVE_LEFT,		('A') },				// 左
				{ItemKind.MOVE_RIGHT,		('D') },			// 右
				{ItemKind.ACTION,			(256) },
				{ItemKind.SUPER_ACTION,		('F') },		// F
				{ItemKind.SKILL_A,			(0) },			// NULL
				{ItemKind.SKILL_B,			(0) },			// NULL
				{ItemKind.SKILL_Y,			(0) },			// NULL
				{ItemKind.SKILL_CHANGE,		(0) },		// NULL
				{ItemKind.SKILL_A_1,		('1') },			// 1
				{ItemKind.SKILL_A_2,		('2') },			// 2
				{ItemKind.SKILL_A_3,		('3') },			// 3
				{ItemKind.SKILL_B_1,		('4') },			// 4
				{ItemKind.SKILL_B_2,		('5') },			// 5
				{ItemKind.SKILL_B_3,		('6') },			// 6
				{ItemKind.SKILL_Y_1,		('7') },			// 7
				{ItemKind.SKILL_Y_2,		('8') },			// 8
				{ItemKind.SKILL_Y_3,		('9') },			// 9
				{ItemKind.GUARD_SHOT,		(512) },
				{ItemKind.SP_ACTION,		('E') },					// E
				{ItemKind.CAMERA_ZOOM_IN,	('X') },			// X
				{ItemKind.CAMERA_ZOOM_OUT,	('C') },			// C
				{ItemKind.CAMERA_RESET,		('Q') },			// Q
				{ItemKind.GAME_MENU,		(27) },			// ESC
				{ItemKind.MAP_MENU,			(9) },			// Tab
				{ItemKind.BTNONLY_TEAM_SKILL,	('T') },			// T
				{ItemKind.VOICE_MACRO,		('V') },				// V
				{ItemKind.VOICE_MACRO_TOP	,('1') },					// 1
				{ItemKind.VOICE_MACRO_LEFT	,('2') },				// 2
				{ItemKind.VOICE_MACRO_RIGHT	,('3') },				// 3
				{ItemKind.VOICE_MACRO_BOTTOM,('4') },	// 4
				{ItemKind.BTNONLY_BATTERY_SHOT		,(256) },
				{ItemKind.BTNONLY_BATTERY_RELOAD	,('R') },		// R
				{ItemKind.BTNONLY_BATTERY_CHANGE	,(162) },		// 左CTRL
				{ItemKind.BTNONLY_SKILL_CHANGE		,(0) },		// NULL
			};


			return btn_conf;
		}

		/// <summary>
		/// キーの初期値取得 AZERTY配列用
		/// </summary>
		public static Dictionary<ItemKind, int> GetAlternateAzertyKeyMap()
		{
			Dictionary<ItemKind, int> keyConfig = GetAlternateKeyMap();
			keyConfig[ItemKind.MOVE_FORWARD] = ('Z');
			keyConfig[ItemKind.MOVE_BACK] = ('S');
			keyConfig[ItemKind.MOVE_LEFT] = ('Q');
			keyConfig[ItemKind.MOVE_RIGHT] = ('D');
			// Camera reset moves to A because Q becomes move left on AZERTY and would otherwise
			// clash.
			keyConfig[ItemKind.CAMERA_RESET] = ('A');
			return keyConfig;
		}

		/// <summary>
		/// 生成時にキー情報をデフォルトに設定
		/// </summary>
		public void LoadKeys(SortOrder sortOrder)
		{
			// Every ItemKind used below must exist in both maps, or the dictionary lookup throws
			// KeyNotFoundException.
			Dictionary<ItemKind, int> btn_conf = GetKeyMapForLayout(sortOrder);

			this.MoveFront = btn_conf[ItemKind.MOVE_FORWARD];
			this.MoveBack = btn_conf[ItemKind.MOVE_BACK];
			this.MoveLeft = btn_conf[ItemKind.MOVE_LEFT];
			this.MoveRight = btn_conf[ItemKind.MOVE_RIGHT];
			this.Action = btn_conf[ItemKind.ACTION];
			this.SuperAction = btn_conf[ItemKind.SUPER_ACTION];
			this.SkillA = btn_conf[ItemKind.SKILL_A];
			this.SkillB = btn_conf[ItemKind.SKILL_B];
			this.SkillY = btn_conf[ItemKind.SKILL_Y];
			this.ChangeSkill = btn_conf[ItemKind.SKILL_CHANGE];
			this.ChangeSkillA1 = btn_conf[ItemKind.SKILL_A_1];
			this.ChangeSkillA2 = btn_conf[ItemKind.SKILL_A_2];
			this.ChangeSkillA3 = btn_conf[ItemKind.SKILL_A_3];
			this.ChangeSkillB1 = btn_conf[ItemKind.SKILL_B_1];
			this.ChangeSkillB2 = btn_conf[ItemKind.SKILL_B_2];
			this.ChangeSkillB3 = btn_conf[ItemKind.SKILL_B_3];
			this.ChangeSkillY1 = btn_conf[ItemKind.SKILL_Y_1];
			this.ChangeSkillY2 = btn_conf[ItemKind.SKILL_Y_2];
			this.ChangeSkillY3 = btn_conf[ItemKind.SKILL_Y_3];
			this.GuardShot = btn_conf[ItemKind.GUARD_SHOT];
			this.SpAction = btn_conf[ItemKind.SP_ACTION];
			this.CameraZoomIn = btn_conf[ItemKind.CAMERA_ZOOM_IN];
			this.CameraZoomOut = btn_conf[ItemKind.CAMERA_ZOOM_OUT];
			this.CameraReset = btn_conf[ItemKind.CAMERA_RESET];
			this.GameMenu = btn_conf[ItemKind.GAME_MENU];
			this.MapMenu = btn_conf[ItemKind.MAP_MENU];
			this.VoiceMacro = btn_conf[ItemKind.VOICE_MACRO];
			this.VoiceMacroTop = btn_conf[ItemKind.VOICE_MACRO_TOP];
			this.VoiceMacroLeft = btn_conf[ItemKind.VOICE_MACRO_LEFT];
			this.VoiceMacroRight = btn_conf[ItemKind.VOICE_MACRO_RIGHT];
			this.VoiceMacroBottom = btn_conf[ItemKind.VOICE_MACRO_BOTTOM];
			this.BatteryShot = btn_conf[ItemKind.BTNONLY_BATTERY_SHOT];
			this.BatteryReload = btn_conf[ItemKind.BTNONLY_BATTERY_RELOAD];
			this.BatteryChange = btn_conf[ItemKind.BTNONLY_BATTERY_CHANGE];
			this.SkillChangeMouse = btn_conf[ItemKind.BTNONLY_SKILL_CHANGE];
			this.TeamSkillJoin = btn_conf[ItemKind.BTNONLY_TEAM_SKILL];
		}

		static public Dictionary<ItemKind, int> GetKeyMapForLayout(SortOrder sortOrder)
		{
			// Only an exact match with the French culture name picks AZERTY; the invariant culture
			// has an empty name and takes the default maps.
			if (!string.IsNullOrEmpty(Thread.CurrentThread.CurrentUICulture.Name) && Properties.Resources.kCultureZoneFrench == Thread.CurrentThread.CurrentUICulture.Name)
			{
				// Any scheme other than Default uses the alternate map, matching
				// KeyBinding.ForLayout, which also falls back only for unknown values.
				if (SortOrder.Default != sortOrder)
					return GetAlternateAzertyKeyMap();
				else
					return GetAzertyKeyMap();
			}
			else
			{
				if (SortOrder.Default != sortOrder)
					return GetAlternateKeyMap();
				else
					return GetDefaultKeyMap();
			}
		}
	}
}
