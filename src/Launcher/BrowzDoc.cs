/*
 * Wraps a BrowserControl so a web page can take the place of a placeholder control on a form. The
 * constructor creates the browser. AddTo copies the placeholder's placement, hooks event handlers,
 * puts the browser on the form and then hides and disables the placeholder. Navigate loads a URL
 * into it. All the hooked handlers have empty bodies, so navigation and load events cause no
 * action.
 */
using System;
using System.Windows.Forms;
using System.Security;  
using System.Security.Permissions;
using System.Security.Cryptography; 
using App;

namespace Launcher
{
	/// <summary>
	/// ブラウザドキュメント管理クラス.
	/// </summary>
	public class BrowzDoc
	{
		/// <summary>
		/// Created once in the constructor and reused for every Navigate call.
		/// </summary>
		App.BrowserControl viewer_; //!< ブラウザ制御クラス.
		
		/// <summary>
		/// ブラウザドキュメント管理クラスのコンストラクタ.
		/// </summary>
		public BrowzDoc()
		{
			viewer_ = new BrowserControl();	
		}
		
		/// <summary>
		/// フォームにブラウザコントロールを追加する.
		/// </summary>
		/// <param name="owner">フォーム</param>
		/// <param name="campas">キャンパス</param>
		public void AddTo(Form owner, Control campas)
		{	
			// Copying dock, location, size and tab order lets the browser occupy exactly the
			// placeholder's slot.
			viewer_.Dock = campas.Dock;
				
			viewer_.Visible = true;
			viewer_.Location = campas.Location;
			viewer_.Width = campas.Width;
			viewer_.Height = campas.Height;
			// Script errors on the page are suppressed, so they raise no error dialogs.
			viewer_.ScriptErrorsSuppressed = true;
			viewer_.TabIndex = campas.TabIndex;
			viewer_.Name = Properties.Resources.kApplicationName;
			viewer_.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(BrowzDoc.OnWebBrowserDocumentCompletedEvent);
			viewer_.FileDownload += new System.EventHandler(OnWebBrowserFileDownload);
			viewer_.Refresh(WebBrowserRefreshOption.Completely);
			viewer_.Navigated +=new WebBrowserNavigatedEventHandler(OnWebBrowserNavigatedEventHandler);
			viewer_.Navigating +=new WebBrowserNavigatingEventHandler(OnWebBrowserNavigatingEventHandler);

			// Navigation errors go to OnWebBrowserNavigateError through BrowserControl's own
			// registration method.
			viewer_.AddNavigateErrorHandler(new App.NavigateErrorEventHandler(OnWebBrowserNavigateError));

			owner.Controls.Add(viewer_);
			
			// The placeholder stays on the form but is hidden and disabled, so it neither draws
			// nor takes input over the browser.
			campas.Visible = false;
			campas.Enabled = false;
		}
		
		/// <summary>
		/// WEBページを表示する.
		/// </summary>
		/// <param name="requestUrl">URL</param>
		public void Navigate(string requestUrl)
		{
			// Passes the URL straight to the browser; the page only shows on a form after AddTo
			// has run.
			viewer_.Navigate(requestUrl);
		}
		
		/// <summary>
		/// ファイルダウンロード時のイベントハンドラ.
		/// </summary>
		public static void OnWebBrowserFileDownload(object sender, System.EventArgs e) 
		{    	
				
		}
		
		/// <summary>
		/// WEBページ表示のイベントハンドラ.
		/// </summary>
		public static void OnWebBrowserNavigatedEventHandler(object sender, WebBrowserNavigatedEventArgs e) 
		{
		
		}
		
		/// <summary>
		/// WEBページ表示のイベントハンドラ.
		/// </summary>
		public static void OnWebBrowserNavigatingEventHandler(object sender, WebBrowserNavigatingEventArgs e) 
		{
			
		} 
		
		/// <summary>
		/// WEBページ読み込み時のイベントハンドラ.
		/// </summary>
		public static void OnWebBrowserDocumentCompletedEvent (object sender, WebBrowserDocumentCompletedEventArgs e) 
		{ 
		}
		
	
		/// <summary>
		/// WEBページ読み込み時のイベントハンドラ.
		/// </summary>
		private void OnWebBrowserDocumentCompletedEvent (WebBrowserDocumentCompletedEventArgs completedEvent) 
		{ 
		 
		}
		
		
		
		/// <summary>
		/// WEBページ表示失敗時のイベントハンドラ.
		/// </summary>
		private void OnWebBrowserNavigateError(Object sender, NavigateErrorEventArgs e)
		{			
		}
	}
}
