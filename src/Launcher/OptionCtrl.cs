using System.Runtime.Serialization;

namespace Launcher
{
	/// <summary>
	/// オプション制御クラス.
	/// </summary>
	public class OptionCtrl
	{	
		/// <summary>
		/// Never null: it is replaced either by a fresh default or by a successfully loaded object,
		/// and a failed load never touches it.
		/// </summary>
		private OptionInfo optionInfo_; //!< オプション情報.
		
		
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public OptionCtrl()
		{
			SetDefaultValue();
		}
		
		/// <summary>
		/// コールバック関数.
		/// </summary>
		[OnDeserializing()]
        public void OnDeserializingAttribute(StreamingContext sc) 
		{
			// Runs before field values are read, so a field missing from the stored data keeps its
			// default instead of being left null.
			SetDefaultValue();
		}
		
		/// <summary>
		/// 初期値を設定.
		/// </summary>
		private void SetDefaultValue()
		{
			optionInfo_ = new OptionInfo();
		}
		
		/// <summary>
		/// オプション情報を設定.
		/// </summary>
		/// <param name="optionInfo">オプション情報</param>
		private void SetOptionInfo(OptionInfo optionInfo)
		{
			optionInfo_ = optionInfo;
		}
		
		/// <summary>
		/// オプション情報を取得.
		/// </summary>
		/// <returns>オプション情報</returns>
		private OptionInfo GetOptionInfo()
		{
			return optionInfo_;
		}
		
		/// <summary>
		/// 自動ログインしていいか判定.
		/// </summary>
		/// <returns>true:自動ログイン許可,false:自動ログイン不許可</returns>
		public bool IsAutoSignin()
		{
			return GetOptionInfo().GetConfig().autoSignin_;
		}

		/// <summary>
		/// ウィンドウモードしていいか判定.
		/// </summary>
		/// <returns>true:ウィンドウモード,false:フルスクリーンモード</returns>
		public bool IsWindowMode()
		{
			return GetOptionInfo().GetConfig().windowMode_;
		}
		
		/// <summary>
		/// ウィンドウモードを設定.
		/// </summary>
		/// <param name="windowMode">true:ウィンドウモード,false:フルスクリーンモード</param>
		public void SetWindowMode(bool windowMode)
		{
			GetOptionInfo().GetConfig().windowMode_ = windowMode;
		}
		
		/// <summary>
		/// ディスプレイモード取得.
		/// </summary>
		/// <returns>ディスプレイモード</returns>
		public DisplayMode GetDisplayMode()
		{
			return GetOptionInfo().GetConfig().GetDisplayMode();
		}
		
		/// <summary>
		/// ディスプレイモード設定.
		/// </summary>
		/// <param name="displayMode">ディスプレイモード</param>
		public void SetDisplayMode(DisplayMode displayMode)
		{
			GetOptionInfo().GetConfig().SetDisplayMode(displayMode);
		}
		
		/// <summary>
		/// 垂直同期を取得.
		/// </summary>
		/// <returns>true:有効,false:無効</returns>
		public bool IsVSync()
		{
			return GetOptionInfo().GetConfig().vsyncMode_;
		}
		
		/// <summary>
		/// 垂直同期を設定.
		/// </summary>
		/// <param name="enable">true:有効,false:無効</param>
		public void SetVSyncMode(bool enable)
		{
			GetOptionInfo().GetConfig().vsyncMode_ = enable;
		}

		/// <summary>
		/// 描画クオリティの取得.
		/// </summary>
		/// <return>描画クオリティ</return>
		public int GetGraphicsQuality()
		{	
			return GetOptionInfo().GetConfig().graphicsQuality_; 
		}
		
		/// <summary>
		/// 描画クオリティの設定.
		/// </summary>
		/// <param name="value">描画クオリティ</param>
		public void SetGraphicsQuality(int value)
		{	
			GetOptionInfo().GetConfig().graphicsQuality_ = value; 
		}
	
		/// <summary>
		/// ゲームパッド情報表示の取得.
		/// </summary>
		/// <return>true:表示,false:非表示</return>
		public bool IsVisibleGamePadInfo()
		{	
			// Stored as "hide" but exposed as "visible", so a default false in storage means the
			// info is shown.
			return !GetOptionInfo().GetConfig().hideGamePadInfo_; 
		}
		
		/// <summary>
		/// ゲームパッド情報表示の設定.
		/// </summary>
		/// <param name="visible">true:表示,false:非表示</param>
		public void SetVisibleGamePadInfo(bool visible)
		{	
			GetOptionInfo().GetConfig().hideGamePadInfo_ = !visible;
		}
		
		/// <summary>
		///  マウス感度を設定.
		/// </summary>
		/// <param name="value">マウス感度</param>
		public void SetMouseSensitivity(int value)
		{
			GetOptionInfo().GetConfig().mouseSensitivity_ = value;
		}
		
		/// <summary>
		/// マウス感度を取得.
		/// </summary>
		/// <returns>マウス感度</returns>
		public int GetMouseSensitivity()
		{
			return GetOptionInfo().GetConfig().mouseSensitivity_;
		}

		/// <summary>
		/// キーコンフィグ情報を取得.
		/// </summary>
		/// <returns>キーコンフィグ情報</returns>
		public KeyConfData GetKeyConfData()
		{
			return GetOptionInfo().GetConfig().GetKeyConfData();
		}
		
		/// <summary>
		/// キーコンフィグ情報を設定.
		/// </summary>
		/// <param name="keyConfData">キーコンフィグ情報</param>
		public void SetKeyConfData(KeyConfData keyConfData)
		{
			GetOptionInfo().GetConfig().SetKeyConfData(keyConfData);
		}
		
		/// <summary>
		/// ローカルディスクからデータをロード.
		/// </summary>
		/// <param name="filepath">ファイルパス</param>
		/// <returns>true:ロード成功,failed:ロード失敗</returns>
		public bool LoadFromLocalDisk(string filepath)
		{
			OptionInfo optionInfo = JsonSupport<OptionInfo>.LoadFromLocalDisk(filepath);

			// A failed load keeps the current settings, so the caller can try another source and
			// fall back to defaults.
			if(optionInfo == null)
			{
				return false;
			}
			
			SetOptionInfo(optionInfo);
			return true;
		}
		
		/// <summary>
		/// リモートストレージからデータをロード.
		/// </summary>
		/// <param name="filepath">ファイルパス</param>
		/// <returns>true:ロード成功,false:ロード失敗</returns>
		public bool LoadFromRemoteStorage(string filepath)
		{
			OptionInfo optionInfo = JsonSupport<OptionInfo>.LoadFromRemoteStorage(filepath);

			// Null also covers a file that does not exist yet in remote storage, as for a
			// first-time player; that case is not an error.
			if(optionInfo == null)
			{
				//サーバーに存在しない.
				return false;
			}
			
			SetOptionInfo(optionInfo);
			return true;
		}
		
		/// <summary>
		/// ローカルディスクにデータを保存.
		/// </summary>
		/// <param name="filepath">ファイルパス</param>
		/// <returns>true:保存成功,failed:保存失敗</returns>
		public bool SaveToLocalDisk(string filepath)
		{
			return JsonSupport<OptionInfo>.SaveToLocalDisk(filepath, GetOptionInfo());
		}
		
		/// <summary>
		/// リモートストレージにデータを保存.
		/// </summary>
		/// <param name="filepath">ファイルパス</param>
		/// <returns>true:保存成功,false:保存失敗</returns>
		public bool SaveToRemoteStorage(string filepath)
		{
			return JsonSupport<OptionInfo>.SaveToRemoteStorage(filepath, GetOptionInfo());
		}
	}

}
