/*
 * A WebBrowser subclass that hooks the ActiveX browser's DWebBrowserEvents2 connection point so
 * navigation failures surface as a managed event. When the control creates its sink, a nested sink
 * object is connected. The sink's NavigateError callback builds event args, raises OnNavigateError
 * on the owning control, and hands the handler's Cancel back to the COM caller. Handlers live in
 * one delegate field that is updated by compare-and-swap. The namespace also declares enums for
 * input, control modes, status codes, severities and directions.
 */
namespace App
{
	public class BrowserControl : System.Windows.Forms.WebBrowser
	{
		public BrowserControl()
		{
		}
		[System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
		protected override void CreateSink()
		{
			// The base runs first so the control's own event sink stays connected, and the extra
			// connection is added beside it.
			base.CreateSink();
			this.eventSink = new App.BrowserControl.DocumentEventSink(this);
			// Advises eventSink on the ActiveX object's DWebBrowserEvents2 connection point; the
			// cookie is kept so DetachSink can undo exactly this connection.
			this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ActiveXInstance, this.eventSink, typeof(App.DWebBrowserEvents2));
		}
		[System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
		protected override void DetachSink()
		{
			// Disconnects only if a connection exists, and nulling the field keeps a repeated
			// DetachSink from disconnecting twice.
			if (this.cookie != null) {
				this.cookie.Disconnect();
				this.cookie = null;
			}
			base.DetachSink();
		}
		public void AddNavigateErrorHandler(App.NavigateErrorEventHandler value)
		{
			App.NavigateErrorEventHandler current = this.navigateErrorHandler;
			App.NavigateErrorEventHandler previous;
			// This is a lock-free add. It combines into a snapshot and publishes only if the field
			// still holds that snapshot. If another thread changed the field, CompareExchange
			// returns the newer value and the loop retries with it.
			do {
				previous = current;
				App.NavigateErrorEventHandler combined = (App.NavigateErrorEventHandler)System.Delegate.Combine(previous, value);
				current = System.Threading.Interlocked.CompareExchange<App.NavigateErrorEventHandler>(ref this.navigateErrorHandler, combined, previous);
			}
			while (current != previous);
		}
		public void RemoveNavigateErrorHandler(App.NavigateErrorEventHandler value)
		{
			App.NavigateErrorEventHandler current = this.navigateErrorHandler;
			App.NavigateErrorEventHandler previous;
			do {
				previous = current;
				// Removing a handler that is not in the list leaves it unchanged, and removing the
				// only handler yields null.
				App.NavigateErrorEventHandler remaining = (App.NavigateErrorEventHandler)System.Delegate.Remove(previous, value);
				current = System.Threading.Interlocked.CompareExchange<App.NavigateErrorEventHandler>(ref this.navigateErrorHandler, remaining, previous);
			}
			while (current != previous);
		}
		protected virtual void OnNavigateError(App.NavigateErrorEventArgs e)
		{
			// Reading into a local means a concurrent removal that sets the field to null between
			// the check and the call cannot cause a null invocation.
			App.NavigateErrorEventHandler handler = this.navigateErrorHandler;
			if (handler != null) {
				handler(this, e);
			}
		}
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
		private App.BrowserControl.DocumentEventSink eventSink;
		private App.NavigateErrorEventHandler navigateErrorHandler;
		/// <summary>
		/// Deriving from StandardOleMarshalObject makes COM use the standard OLE marshaler for this
		/// sink instead of the free-threaded one.
		/// </summary>
		private class DocumentEventSink : System.Runtime.InteropServices.StandardOleMarshalObject, App.DWebBrowserEvents2
		{
			public DocumentEventSink(App.BrowserControl owner)
			{
				this.owner = owner;
			}
			public void NavigateError(object browser, ref object url, ref object frame, ref object statusCode, ref bool cancel)
			{
				// The casts expect url and frame to arrive as strings and statusCode as a boxed
				// int. A variant of any other type throws InvalidCastException.
				App.NavigateErrorEventArgs args = new App.NavigateErrorEventArgs((string)url, (string)frame, (int)statusCode, cancel);
				this.owner.OnNavigateError(args);
				// Writing through the ref parameter passes the handler's decision back to the
				// browser, which reads it after the call returns.
				cancel = args.Cancel;
			}
			private App.BrowserControl owner;
		}
	}
	/// <summary>
	/// Every property is settable, but the sink reads back only Cancel.
	/// </summary>
	public class NavigateErrorEventArgs : System.EventArgs
	{
		public NavigateErrorEventArgs(string url, string targetFrame, int statusCode, bool cancel)
		{
			this.url = url;
			this.targetFrame = targetFrame;
			this.statusCode = statusCode;
			this.cancel = cancel;
		}
		public string Url
		{
			get { return this.url; }
			set { this.url = value; }
		}
		public string TargetFrame
		{
			get { return this.targetFrame; }
			set { this.targetFrame = value; }
		}
		public int StatusCode
		{
			get { return this.statusCode; }
			set { this.statusCode = value; }
		}
		public bool Cancel
		{
			get { return this.cancel; }
			set { this.cancel = value; }
		}
		private string url;
		private string targetFrame;
		private int statusCode;
		private bool cancel;
	}
	/// <summary>
	/// The mouse input stored beside a key; None is 0.
	/// </summary>
	public enum MouseInput
	{
		None,
		MouseLeft = 256,
		MouseRight = 512,
		MouseMiddle = 1024,
		/// <summary>
		/// 1280 is 1024 + 256, and WheelDown (1793) is WheelUp + 1.
		/// </summary>
		MouseX1 = 1280,
		MouseX2 = 1536,
		WheelUp = 1792,
		WheelDown = 1793
	}
	public enum ItemKind
	{
		MoveLeft,
		MoveFront,
		MoveRight,
		MoveBack,
		Action,
		SuperAction,
		SkillA,
		SkillB,
		SkillY,
		ChangeSkill,
		ChangeSkillA1,
		ChangeSkillA2,
		ChangeSkillA3,
		ChangeSkillB1,
		ChangeSkillB2,
		ChangeSkillB3,
		ChangeSkillY1,
		ChangeSkillY2,
		ChangeSkillY3,
		GuardShot,
		SpAction,
		CameraZoomIn,
		CameraZoomOut,
		CameraReset,
		GameMenu,
		MapMenu,
		VoiceMacro,
		VoiceMacroTop,
		VoiceMacroLeft,
		VoiceMacroRight,
		VoiceMacroBottom,
		BatteryShot,
		BatteryReload,
		BatteryChange,
		SkillChangeMouse,
		TeamSkillJoin,
		/// <summary>
		/// Max follows the last kind, so its value, 36, equals the number of kinds before it.
		/// </summary>
		Max
	}
	public enum KeySlot
	{
		None,
		On
	}
	/// <summary>
	/// The control mode; kUnknown (-1) marks an options file that had no ControlMode.
	/// </summary>
	public enum ControlMode
	{
		kUnknown = -1,
		kStandard,
		kCross
	}
	public enum HttpStatus
	{
		/// <summary>
		/// Values from 600 upward are not standard HTTP status codes.
		/// </summary>
		Ok = 200,
		NoContent = 204,
		BadRequest = 400,
		Unauthorized = 401,
		Forbidden = 403,
		NotFound = 404,
		ServerError = 500,
		GatewayError = 520,
		POST_HEWPLUSIX_USERINFO_DEVICE_ID_ERROR = 600,
		POST_HEWPLUSIX_USERINFO_DEVICE_STATUS_ERROR = 601,
		POST_HEWPLUSIX_USERINFO_USER_NO_USE_OR_SESSION_ERROR = 605,
		POST_HEWPLUSIX_USERINFO_USER_NO_BATTLE_LICENCE_ERROR = 606,
		Status607 = 607,
		Status700 = 700,
		Status701 = 701,
		Status702 = 702,
		Status703 = 703,
		Status704 = 704,
		Status705 = 705,
		Status706 = 706,
		Status707 = 707,
		Status800 = 800,
		Status801 = 801,
		Status802 = 802,
		Status810 = 810,
		Status811 = 811,
		Status812 = 812,
		Status813 = 813,
		Status814 = 814,
		Status815 = 815,
		Status820 = 820,
		Status900 = 900,
		Status901 = 901,
		Status999 = 999
	}
	public enum Severity
	{
		/// <summary>
		/// Values rise with severity in declared order, from Trace (0) to Fatal (7), so severities
		/// can be compared numerically.
		/// </summary>
		Trace,
		Debug,
		Info,
		Notice,
		Warning,
		Error,
		Critical,
		Fatal
	}
	public enum ScrollDirection
	{
		kVertical,
		kReverse
	}
	public enum Direction
	{
		Forward,
		Backward
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D")]
	public interface DWebBrowserEvents2
	{
		/// <summary>
		/// The interface is IDispatch-based, so the browser reaches this method by dispatch id 271
		/// and not by name or order. That is why only this one member needs declaring.
		/// </summary>
		[System.Runtime.InteropServices.DispId(271)]
		void NavigateError([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object browser, [System.Runtime.InteropServices.In] ref object url, [System.Runtime.InteropServices.In] ref object frame, [System.Runtime.InteropServices.In] ref object statusCode, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.In] ref bool cancel);
	}
	public delegate void NavigateErrorEventHandler(object sender, App.NavigateErrorEventArgs e);
}
