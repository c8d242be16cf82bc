/*
 * Holds one binding per action as an int key code in a data contract whose JSON names match the
 * field names, with 0 used for no key. A new instance is filled from the key map that
 * GetKeyMapForLayout picks from the control scheme and the current UI culture. Deserialization
 * does not run the constructor. Instead InitializeDefaults first sets every int field to -1 and
 * the stored values overwrite the ones they contain. MergeDefaults must then be called to replace
 * the remaining -1 entries with layout defaults, or with 0 where that default is already taken.
 */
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
		/// <summary>
		/// Every key is a public int field so the reflection loops below reach it. A key added here
		/// and to LoadKeys must also be added to GetDefaultKeyMap and GetAlternateKeyMap, since
		/// LoadKeys indexes the dictionary and a missing entry throws KeyNotFoundException. The
		/// AZERTY maps copy those two maps.
		/// </summary>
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
		/// <summary>
		/// BatteryShot has the same default as Action, MouseLeft, in every map. So if saved data
		/// holds Action as MouseLeft but lacks BatteryShot, MergeDefaults sets BatteryShot to 0.
		/// </summary>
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
		public KeyConfData(ControlMode controlMode)
		{
			LoadKeys(controlMode);
		}

		/// <summary>
		/// Runs before the serializer reads any member, so an int field the JSON omits is left at
		/// -1 for MergeDefaults to find. A saved value of -1 cannot be told apart from a missing
		/// key.
		/// </summary>
		[OnDeserializing]
		public void InitializeDefaults(StreamingContext context)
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
		/// Call after deserializing. Each int field goes through adaptKey with the value the fresh
		/// default instance holds for the same field. Changes take effect one field at a time and
		/// are seen by later scans, so when two missing keys share a default, whichever GetFields
		/// yields first gets it and the other gets 0.
		/// </summary>
		public void MergeDefaults(ControlMode controlMode)
		{
			KeyConfData defaultKeyConfData = new KeyConfData(controlMode);
			foreach (var field in this.GetType().GetFields())
			{
				if (typeof(int) == field.FieldType)
				{
					field.SetValue(this, this.adaptKey((int)field.GetValue(this), (int)field.GetValue(defaultKeyConfData)));
				}
			}
		}
		/// <summary>
		/// A value other than -1 is returned unchanged. For -1, every int field is scanned,
		/// including fields already merged; if any holds the default, 0 is returned so that key
		/// does not bind a second action. Example with the alternate map: saved data has
		/// ChangeSkillA1 = '1' (49) but no VoiceMacroTop. Its default is also '1', the scan finds
		/// ChangeSkillA1, and VoiceMacroTop becomes 0.
		/// </summary>
		private int adaptKey(int keyValue, int defaultKeyValue)
		{
			if (-1 != keyValue) //同じキーが複数定義されているかの判定処理が入っているので注意
			{
				return keyValue;
			}
			else
			{
				foreach (var field in this.GetType().GetFields())
				{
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
			// the mouse inputs, outside the 0 to 255 key range, are used for the action, guard shot
			// and camera reset entries.
			var btn_conf = new Dictionary<ItemKind, int>
		{
			{ItemKind.MoveFront,('W')},			// 前
			{ItemKind.MoveBack,('S')},				// 後
			{ItemKind.MoveLeft,('A')},				// 左
			{ItemKind.MoveRight,('D')},			// 右
			{ItemKind.Action,((int)MouseInput.MouseLeft)},
			{ItemKind.SuperAction,('F')},
			{ItemKind.SkillA,('3')},
			{ItemKind.SkillB,('2')},
			{ItemKind.SkillY,('1')},
			{ItemKind.ChangeSkill,(160)},		// 左SHIFT
			{ItemKind.ChangeSkillA1,(97)},				// テンキー1
			{ItemKind.ChangeSkillA2,(98)},				// テンキー2
			{ItemKind.ChangeSkillA3,(99)},				// テンキー3
			{ItemKind.ChangeSkillB1,(100)},				// テンキー4
			{ItemKind.ChangeSkillB2,(101)},				// テンキー5
			{ItemKind.ChangeSkillB3,(102)},				// テンキー6
			{ItemKind.ChangeSkillY1,(103)},				// テンキー7
			{ItemKind.ChangeSkillY2,(104)},				// テンキー8
			{ItemKind.ChangeSkillY3,(105)},				// テンキー9
			{ItemKind.GuardShot,((int)MouseInput.MouseRight)},
			{ItemKind.SpAction,('E')},
			{ItemKind.CameraZoomIn,(34)},			// PageDown
			{ItemKind.CameraZoomOut,(33)},			// PageUp
			{ItemKind.CameraReset,((int)MouseInput.MouseMiddle)},
			{ItemKind.GameMenu,(27)},			// ESC
			{ItemKind.MapMenu,('M')},
			{ItemKind.TeamSkillJoin,(0)},
			{ItemKind.VoiceMacro,('V')},				// ボイスマクロ
			{ItemKind.VoiceMacroTop,(112)},		// F1
			{ItemKind.VoiceMacroLeft,(113)},		// F2
			{ItemKind.VoiceMacroRight,(114)},		// F3
			{ItemKind.VoiceMacroBottom,(115)},	// F4
			{ItemKind.BatteryShot,((int)MouseInput.MouseLeft)},
			{ItemKind.BatteryReload,('R')},
			{ItemKind.BatteryChange,('C')},
			{ItemKind.SkillChangeMouse,(32)},	// スペース
			};

			// Each call builds a new dictionary with 36 entries, one per int field. Char literals
			// widen to their character codes, so MoveFront is 87. TeamSkillJoin is 0 here, so this
			// scheme starts with it unbound.
			return btn_conf;
		}

		/// <summary>
		/// キーの初期値取得 AZERTY配列用
		/// </summary>
		public static Dictionary<ItemKind, int> GetAzertyKeyMap()
		{
			// Starts from a fresh default map. Only MoveFront ('Z', 90) and MoveLeft ('Q', 81) end
			// up different, as MoveBack and MoveRight are written with the values already there.
			Dictionary<ItemKind, int> keyConfig = GetDefaultKeyMap();
			keyConfig[ItemKind.MoveFront] = ('Z');
			keyConfig[ItemKind.MoveBack] = ('S');
			keyConfig[ItemKind.MoveLeft] = ('Q');
			keyConfig[ItemKind.MoveRight] = ('D');
			return keyConfig;
		}

		/// <summary>
		/// キーの初期値取得
		/// </summary>
		public static Dictionary<ItemKind, int> GetAlternateKeyMap()
		{
			// SkillA, SkillB, SkillY, ChangeSkill and SkillChangeMouse are 0 here, while
			// ChangeSkillA1 to ChangeSkillY3 take '1' to '9'. The four voice macro directions
			// reuse '1' to '4', the same codes as ChangeSkillA1 to ChangeSkillB1.
			Dictionary<ItemKind, int> btn_conf = new Dictionary<ItemKind, int>
			{
				{ItemKind.MoveFront,		('W') },			// 前
				{ItemKind.MoveBack,		('S') },				// 後
				{ItemKind.MoveLeft,		('A') },				// 左
				{ItemKind.MoveRight,		('D') },			// 右
				{ItemKind.Action,			((int)MouseInput.MouseLeft) },
				{ItemKind.SuperAction,		('F') },		// F
				{ItemKind.SkillA,			(0) },			// NULL
				{ItemKind.SkillB,			(0) },			// NULL
				{ItemKind.SkillY,			(0) },			// NULL
				{ItemKind.ChangeSkill,		(0) },		// NULL
				{ItemKind.ChangeSkillA1,		('1') },			// 1
				{ItemKind.ChangeSkillA2,		('2') },			// 2
				{ItemKind.ChangeSkillA3,		('3') },			// 3
				{ItemKind.ChangeSkillB1,		('4') },			// 4
				{ItemKind.ChangeSkillB2,		('5') },			// 5
				{ItemKind.ChangeSkillB3,		('6') },			// 6
				{ItemKind.ChangeSkillY1,		('7') },			// 7
				{ItemKind.ChangeSkillY2,		('8') },			// 8
				{ItemKind.ChangeSkillY3,		('9') },			// 9
				{ItemKind.GuardShot,		((int)MouseInput.MouseRight) },
				{ItemKind.SpAction,		('E') },					// E
				{ItemKind.CameraZoomIn,	('X') },			// X
				{ItemKind.CameraZoomOut,	('C') },			// C
				{ItemKind.CameraReset,		('Q') },			// Q
				{ItemKind.GameMenu,		(27) },			// ESC
				{ItemKind.MapMenu,			(9) },			// Tab
				{ItemKind.TeamSkillJoin,	('T') },			// T
				{ItemKind.VoiceMacro,		('V') },				// V
				{ItemKind.VoiceMacroTop	,('1') },					// 1
				{ItemKind.VoiceMacroLeft	,('2') },				// 2
				{ItemKind.VoiceMacroRight	,('3') },				// 3
				{ItemKind.VoiceMacroBottom,('4') },	// 4
				{ItemKind.BatteryShot		,((int)MouseInput.MouseLeft) },
				{ItemKind.BatteryReload	,('R') },		// R
				{ItemKind.BatteryChange	,(162) },		// 左CTRL
				{ItemKind.SkillChangeMouse		,(0) },		// NULL
			};


			return btn_conf;
		}

		/// <summary>
		/// キーの初期値取得 AZERTY配列用
		/// </summary>
		public static Dictionary<ItemKind, int> GetAlternateAzertyKeyMap()
		{
			Dictionary<ItemKind, int> keyConfig = GetAlternateKeyMap();
			keyConfig[ItemKind.MoveFront] = ('Z');
			keyConfig[ItemKind.MoveBack] = ('S');
			keyConfig[ItemKind.MoveLeft] = ('Q');
			keyConfig[ItemKind.MoveRight] = ('D');
			// MoveLeft now takes 'Q', which CameraReset held in the alternate map. Without this
			// line both actions would share one key; 'A' is free because MoveLeft moved off it.
			keyConfig[ItemKind.CameraReset] = ('A');
			return keyConfig;
		}

		/// <summary>
		/// 生成時にキー情報をデフォルトに設定
		/// </summary>
		public void LoadKeys(ControlMode controlMode)
		{
			// Indexes every entry, so a map lacking any of these ItemKind values throws
			// KeyNotFoundException; the assignment order has no effect.
			Dictionary<ItemKind, int> btn_conf = GetKeyMapForLayout(controlMode);

			this.MoveFront = btn_conf[ItemKind.MoveFront];
			this.MoveBack = btn_conf[ItemKind.MoveBack];
			this.MoveLeft = btn_conf[ItemKind.MoveLeft];
			this.MoveRight = btn_conf[ItemKind.MoveRight];
			this.Action = btn_conf[ItemKind.Action];
			this.SuperAction = btn_conf[ItemKind.SuperAction];
			this.SkillA = btn_conf[ItemKind.SkillA];
			this.SkillB = btn_conf[ItemKind.SkillB];
			this.SkillY = btn_conf[ItemKind.SkillY];
			this.ChangeSkill = btn_conf[ItemKind.ChangeSkill];
			this.ChangeSkillA1 = btn_conf[ItemKind.ChangeSkillA1];
			this.ChangeSkillA2 = btn_conf[ItemKind.ChangeSkillA2];
			this.ChangeSkillA3 = btn_conf[ItemKind.ChangeSkillA3];
			this.ChangeSkillB1 = btn_conf[ItemKind.ChangeSkillB1];
			this.ChangeSkillB2 = btn_conf[ItemKind.ChangeSkillB2];
			this.ChangeSkillB3 = btn_conf[ItemKind.ChangeSkillB3];
			this.ChangeSkillY1 = btn_conf[ItemKind.ChangeSkillY1];
			this.ChangeSkillY2 = btn_conf[ItemKind.ChangeSkillY2];
			this.ChangeSkillY3 = btn_conf[ItemKind.ChangeSkillY3];
			this.GuardShot = btn_conf[ItemKind.GuardShot];
			this.SpAction = btn_conf[ItemKind.SpAction];
			this.CameraZoomIn = btn_conf[ItemKind.CameraZoomIn];
			this.CameraZoomOut = btn_conf[ItemKind.CameraZoomOut];
			this.CameraReset = btn_conf[ItemKind.CameraReset];
			this.GameMenu = btn_conf[ItemKind.GameMenu];
			this.MapMenu = btn_conf[ItemKind.MapMenu];
			this.VoiceMacro = btn_conf[ItemKind.VoiceMacro];
			this.VoiceMacroTop = btn_conf[ItemKind.VoiceMacroTop];
			this.VoiceMacroLeft = btn_conf[ItemKind.VoiceMacroLeft];
			this.VoiceMacroRight = btn_conf[ItemKind.VoiceMacroRight];
			this.VoiceMacroBottom = btn_conf[ItemKind.VoiceMacroBottom];
			this.BatteryShot = btn_conf[ItemKind.BatteryShot];
			this.BatteryReload = btn_conf[ItemKind.BatteryReload];
			this.BatteryChange = btn_conf[ItemKind.BatteryChange];
			this.SkillChangeMouse = btn_conf[ItemKind.SkillChangeMouse];
			this.TeamSkillJoin = btn_conf[ItemKind.TeamSkillJoin];
		}

		static public Dictionary<ItemKind, int> GetKeyMapForLayout(ControlMode controlMode)
		{
			// The AZERTY maps are used only when the current thread's UI culture name equals
			// kCultureZoneFrench exactly, so the result can differ between threads with different
			// cultures.
			if (!string.IsNullOrEmpty(Thread.CurrentThread.CurrentUICulture.Name) && Properties.Resources.kCultureZoneFrench == Thread.CurrentThread.CurrentUICulture.Name)
			{
				// Any scheme other than kCross uses the alternate map, matching
				// KeyBinding.ForLayout, which also falls back only for unknown values.
				if (ControlMode.kCross != controlMode)
					return GetAlternateAzertyKeyMap();
				else
					return GetAzertyKeyMap();
			}
			else
			{
				// Outside that culture, kCross gives GetDefaultKeyMap and every other value gives
				// GetAlternateKeyMap. ForLayout instead sends values other than kCross and
				// kStandard to the default row list.
				if (ControlMode.kCross != controlMode)
					return GetAlternateKeyMap();
				else
					return GetDefaultKeyMap();
			}
		}
	}
}
