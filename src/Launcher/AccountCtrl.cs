/*
 * Collects the outcome of user-registration and save-data requests. AccountCtrl holds the user ID,
 * a result code and a finish callback. Each of the three result handlers works the same way on
 * success: it parses the response, stores the ID with kCorrect, and calls Pull to run the
 * callback. On a 401 reply, a handler gets a new Steam auth ticket and re-sends the request with
 * itself as handler, up to a retry limit read from resources. Any other failure is mapped from the
 * server's status code to a result, and unmapped codes show a message box. In every case the ID
 * and result are stored and Pull fires once, so Finish must be set before the request completes.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Security;  
using System.Security.Permissions;
using System.Security.Cryptography; 

namespace Launcher
{
	/// <summary>
	/// アカウント制御クラス.
	/// </summary>
	public class AccountCtrl
	{		
		/// <summary>
		/// ユーザ登録-ユーザセーブデータ作成の結果.
		/// </summary>
		public enum ResultCoreSaveData
		{
			/// <summary>
			/// The value a handler reports when a failure status is not mapped to another result.
			/// </summary>
			kFail,					//!< 失敗.
			kCorrect,				//!< 成功.
			kUnmatchXUID,			//!< XUIDの不一致.
			kUnmatchSteamID,		//!< SteamIDの不一致.
			kUnmatchSteamIDxXUID	//!< SteamIDとXUIDの不一致.
		}
		
		/// <summary>
		/// Written by a result handler just before Pull, so it is current when the callback runs.
		/// </summary>
		private PolluxUserID userID_;		//!< ゲーム内ユーザID.
		/// <summary>
		/// メソッドプロパティ.
		/// </summary>
		public PolluxUserID UserID { get { return userID_; } set { userID_ = value; } }
		
		
		private	ResultCoreSaveData result_; //!< ユーザ登録-ユーザセーブデータ作成の結果.
		/// <summary>
		/// メソッドプロパティ.
		/// </summary>
		public	ResultCoreSaveData Result { get { return result_; } set { result_ = value; } }
				
		/// <summary>
		/// Write-only; each assignment replaces the previous delegate rather than adding to it.
		/// </summary>
		private Action finishTrigger_; 	//!< 終了時に呼ぶデレゲート関数群.
		/// <summary>
		/// メソッドプロパティ.
		/// </summary>
		public Action Finish { set { finishTrigger_ = value; } } 

		
		/// <summary>
		/// パルクする.
		/// </summary>
		public void Pull()
		{
			// If Finish was never set, the results are still stored but no one is notified.
			if (finishTrigger_ != null)
			{
				finishTrigger_();
			}
		}		
	}
	
	/// <summary>
	/// ユーザ存在の結果クラス.
	/// </summary>
	public class UserExistenceResult : GameRestAPI.IResult
	{
		/// <summary>
		/// Starts at 0 and counts only Unauthorized retries. It survives between attempts because
		/// this same instance is passed back to the retried request.
		/// </summary>
		int retryCount_; //!< リトライカウント.
		
		AccountCtrl accountCtrl_;	//!< アカウント制御クラス.
		
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="ac">アカウント制御クラス</param>
		public UserExistenceResult(AccountCtrl ac)
		{
			accountCtrl_ = ac;
		}
		
		/// <summary>
		/// 成功時の処理.
		/// </summary>
		/// <param name="sender">Rest用クラス</param>
		public void AsyncSuccess(GameRestAPI sender)
		{		
			PolluxUserInfo	polluxUserInfo = new PolluxUserInfo();
			polluxUserInfo.SetUserInfo(sender.ResponseData, true);
			
			// Both ID and result are set before Pull so the callback sees a consistent pair.
			accountCtrl_.UserID = new PolluxUserID(polluxUserInfo.userID_);
			accountCtrl_.Result = AccountCtrl.ResultCoreSaveData.kCorrect;
			accountCtrl_.Pull();
		}
		
		/// <summary>
		/// 失敗時の処理.
		/// </summary>
		/// <param name="sender">Rest用クラス</param>
		public void AsyncFail(GameRestAPI sender)
		{		
			if(HttpStatusCode.Unauthorized == sender.HttpResult.httpStatus_)
			{
				// Pre-increment: with kNumberOfRetry "3", the first two 401s retry (1<3, 2<3) and
				// the third gives 3<3, which falls through. That is three requests in all.
				// int.Parse throws if the resource is not an integer.
				if(++retryCount_ < int.Parse(Properties.Resources.kNumberOfRetry))
				{
					string encryptedAuthTicket;
					// Each retry gets a new ticket rather than re-sending the one the server
					// rejected.
					LauncherDll.SteamAPI_GetSteamAuthTicket(out encryptedAuthTicket);
					SteamAuthTicket steamAuthTicket = new SteamAuthTicket(encryptedAuthTicket);
				
					// Returning here skips result reporting, so Pull fires only for the final
					// outcome.
					sender.UserExistence(steamAuthTicket, this);
					return;
				}
			}
			
			// The failure response body is parsed too, so whatever user ID it holds is reported
			// with the result.
			PolluxUserInfo	polluxUserInfo = new PolluxUserInfo();
			polluxUserInfo.SetUserInfo(sender.ResponseData, true);
					
			AccountCtrl.ResultCoreSaveData retResult = AccountCtrl.ResultCoreSaveData.kFail;
			// Only a ProtocolError means the server answered with an HTTP status, so only then is
			// the status cast to the server's own error codes.
			if(WebExceptionStatus.ProtocolError == sender.HttpResult.webExceptionStatus_)
			{		
				switch((RADAR_CORE_HTTP_STATUS_CODE)sender.HttpResult.httpStatus_)
				{
					// An already-registered user counts as success.
					case RADAR_CORE_HTTP_STATUS_CODE.RADAR_ERR_USER_ALREADY_EXIST:
						retResult = AccountCtrl.ResultCoreSaveData.kCorrect;
						break;
					
					case RADAR_CORE_HTTP_STATUS_CODE.RADAR_ERR_ILLEGAL_XUID:
						retResult = AccountCtrl.ResultCoreSaveData.kUnmatchXUID;
						break;
					
					case RADAR_CORE_HTTP_STATUS_CODE.RADAR_ERR_NODATA_IN_USERDB:
						retResult = AccountCtrl.ResultCoreSaveData.kUnmatchSteamIDxXUID;
						break;
					
					// Unmapped server codes show the HTTP error to the user and leave the result
					// at kFail.
					default:
						sender.HttpResult.ShowMessageBox();
						break;
				}			
			}
			else
			{
				// Failures without an HTTP response, such as connection errors, are also shown and
				// reported as kFail.
				sender.HttpResult.ShowMessageBox();
			}				
			
			// Reached on every non-retry failure path, so the callback always fires once.
			accountCtrl_.UserID = new PolluxUserID(polluxUserInfo.userID_);
			accountCtrl_.Result = retResult;
			accountCtrl_.Pull();
		}
	}
	
	/// <summary>
	/// ユーザセーブデータリスタートの結果クラス.
	/// </summary>
	public class CoreSaveDataRestartResult : GameRestAPI.IResult
	{
		/// <summary>
		/// Same retry counting as in UserExistenceResult, kept per handler instance.
		/// </summary>
		int retryCount_; //!< リトライカウント.
		
		AccountCtrl accountCtrl_;	//!< アカウント制御クラス.
		
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="ac">アカウント制御クラス</param>
		public CoreSaveDataRestartResult(AccountCtrl ac)
		{
			accountCtrl_ = ac;
		}

		/// <summary>
		/// 成功時の処理.
		/// </summary>
		/// <param name="sender">Rest用クラス</param>
		public void AsyncSuccess(GameRestAPI sender)
		{		
			PolluxUserInfo	polluxUserInfo = new PolluxUserInfo();
			polluxUserInfo.SetUserInfo(sender.ResponseData, true);
		
			accountCtrl_.UserID = new PolluxUserID(polluxUserInfo.userID_);
			accountCtrl_.Result = AccountCtrl.ResultCoreSaveData.kCorrect;
			accountCtrl_.Pull();
		}
		
		/// <summary>
		/// 失敗時の処理.
		/// </summary>
		/// <param name="sender">Rest用クラス</param>
		public void AsyncFail(GameRestAPI sender)
		{		
			if(HttpStatusCode.Unauthorized == sender.HttpResult.httpStatus_)
			{
				if(++retryCount_ < int.Parse(Properties.Resources.kNumberOfRetry))
				{
					string encryptedAuthTicket;
					LauncherDll.SteamAPI_GetSteamAuthTicket(out encryptedAuthTicket);
					SteamAuthTicket steamAuthTicket = new SteamAuthTicket(encryptedAuthTicket);
				
					// Re-sends the same restart request, with this handler receiving the response.
					sender.CoreSaveDataRestart(steamAuthTicket, this);
					return;
				}
			}
			
			PolluxUserInfo	polluxUserInfo = new PolluxUserInfo();
			polluxUserInfo.SetUserInfo(sender.ResponseData, true);

			AccountCtrl.ResultCoreSaveData retResult = AccountCtrl.ResultCoreSaveData.kFail;
			if(WebExceptionStatus.ProtocolError == sender.HttpResult.webExceptionStatus_)
			{		
				// Only RADAR_ERR_USER_ALREADY_EXIST is mapped here; every other code is shown to
				// the user and stays kFail.
				switch((RADAR_CORE_HTTP_STATUS_CODE)sender.HttpResult.httpStatus_)
				{
					case RADAR_CORE_HTTP_STATUS_CODE.RADAR_ERR_USER_ALREADY_EXIST:
						retResult = AccountCtrl.ResultCoreSaveData.kCorrect;
						break;
					
					default:
						sender.HttpResult.ShowMessageBox();
						break;
				}	
			}
			else
			{
				sender.HttpResult.ShowMessageBox();
			}	
			accountCtrl_.UserID = new PolluxUserID(polluxUserInfo.userID_);
			accountCtrl_.Result = retResult;
			accountCtrl_.Pull();
		}
	}

	/// <summary>
	/// ユーザセーブデータ作成の結果クラス.
	/// </summary>
	public class CoreSaveDataCreateResult : GameRestAPI.IResult
	{
		/// <summary>
		/// Same retry counting as the other handlers, kept per instance.
		/// </summary>
		int retryCount_; //!< リトライカウント.
		
		AccountCtrl accountCtrl_;	//!< アカウント制御クラス.
		
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="ac">アカウント制御クラス</param>
		public CoreSaveDataCreateResult(AccountCtrl ac)
		{
			accountCtrl_ = ac;
		}		

		/// <summary>
		/// 成功時の処理.
		/// </summary>
		/// <param name="sender">Rest用クラス</param>
		public void AsyncSuccess(GameRestAPI sender)
		{		
			PolluxUserInfo	polluxUserInfo = new PolluxUserInfo();
			polluxUserInfo.SetUserInfo(sender.ResponseData, true);
		
			accountCtrl_.UserID = new PolluxUserID(polluxUserInfo.userID_);
			accountCtrl_.Result = AccountCtrl.ResultCoreSaveData.kCorrect;
			accountCtrl_.Pull();
		}
		
		/// <summary>
		/// 失敗時の処理.
		/// </summary>
		/// <param name="sender">Rest用クラス</param>
		public void AsyncFail(GameRestAPI sender)
		{		
			if(HttpStatusCode.Unauthorized == sender.HttpResult.httpStatus_)
			{
				if(++retryCount_ < int.Parse(Properties.Resources.kNumberOfRetry))
				{
					string encryptedAuthTicket;
					LauncherDll.SteamAPI_GetSteamAuthTicket(out encryptedAuthTicket);
					SteamAuthTicket steamAuthTicket = new SteamAuthTicket(encryptedAuthTicket);
				
					// The retry goes through CoreSaveDataRestart, with this handler receiving the
					// response.
					sender.CoreSaveDataRestart(steamAuthTicket, this);
					return;
				}
			}
			
			PolluxUserInfo	polluxUserInfo = new PolluxUserInfo();
			polluxUserInfo.SetUserInfo(sender.ResponseData, true);
			AccountCtrl.ResultCoreSaveData retResult = AccountCtrl.ResultCoreSaveData.kFail;	
			if(WebExceptionStatus.ProtocolError == sender.HttpResult.webExceptionStatus_)
			{		
				switch((RADAR_CORE_HTTP_STATUS_CODE)sender.HttpResult.httpStatus_)
				{
				    // In this handler a save-DB error is reported as kUnmatchXUID.
				    case RADAR_CORE_HTTP_STATUS_CODE.RADAR_ERR_CANT_SAVE_USERDB:
						retResult = AccountCtrl.ResultCoreSaveData.kUnmatchXUID;
						break;
						
					case RADAR_CORE_HTTP_STATUS_CODE.RADAR_ERR_USER_ALREADY_EXIST:
						retResult = AccountCtrl.ResultCoreSaveData.kCorrect;
						break;
					
					default:
						sender.HttpResult.ShowMessageBox();
						break;
				}					
			}
			else
			{
				sender.HttpResult.ShowMessageBox();
			}
			
			accountCtrl_.UserID = new PolluxUserID(polluxUserInfo.userID_);
			accountCtrl_.Result = retResult;
			accountCtrl_.Pull();
		}
	}
}
