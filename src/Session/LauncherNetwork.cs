/*
 * Three request handlers receive the outcome of an HttpExchange auth request and report it to an
 * AuthSession. On success each one reads the user id from the response and reports success. On a
 * 401 each fetches a new ticket from LauncherNative and resends, with its own per-instance counter
 * capping the retries. Otherwise each maps the protocol status to an AuthOutcome and reports it.
 * They differ only in the resend call and the statuses they map, and every path ends with
 * setApiCallState, setApiCallID and doApiResultProcess, in that order.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Net;
using System.Windows.Forms;

using System.Security.Cryptography;

using App;
using Launcher;

namespace Session
{
	/// <summary>
	/// Resends through doApiRequest and maps three specific statuses: device id, no battle licence
	/// and device status.
	/// </summary>
	public class StatusCodeRetryHandler : HttpExchange.RequestHandler
	{
		/// <summary>
		/// Because the handler passes itself as the callback when resending, this counter
		/// accumulates across all 401 retries of one request.
		/// </summary>
		int numberOfRetry = 0;
		AuthSession _PolluxApi;
		public StatusCodeRetryHandler(AuthSession api)
		{
			_PolluxApi = api;
		}
		public void HandleSuccess(HttpExchange input)
		{
			PolluxUserInfo users = new PolluxUserInfo();

			users.TryLoadUserId(input.getResponse(), true);

			_PolluxApi.setApiCallState(new Launcher.PolluxUserID(users.UserId));
			_PolluxApi.setApiCallID(AuthSession.AuthOutcome.POLLUX_HTTP_RES_SUCCESS);
			_PolluxApi.doApiResultProcess();
		}
		public void HandleFailure(HttpExchange input)
		{
			if (System.Net.HttpStatusCode.Unauthorized == input.getResponseError().getStatusCode())
			{
				numberOfRetry++;
				// Example with kNumberOfRetry "3": the first and second 401 resend, and the third
				// gives 3 < 3 false and falls through, so at most two resends happen.
				if (numberOfRetry < int.Parse(Launcher.Properties.Resources.kNumberOfRetry))
				{
					String strAccessCode;
					AuthRequest accessCode;
					LauncherNative.GetAuthTicket(out strAccessCode);
					accessCode = new AuthRequest(strAccessCode);

					input.doApiRequest(accessCode, this);
					return;
				}
			}

			// The user id is still read on failure, so the reported state holds whatever id the
			// error response carries.
			PolluxUserInfo users = new PolluxUserInfo();
			users.TryLoadUserId(input.getResponse(), true);

			// Default outcome for any failure not matched below, including non-protocol errors.
			AuthSession.AuthOutcome apiCallID = AuthSession.AuthOutcome.POLLUX_HTTP_RES_INVALID_USER_INFO;
			if (input.getResponseError().getErrorType() == System.Net.WebExceptionStatus.ProtocolError)
			{
				switch ((HttpStatus)input.getResponseError().getStatusCode())
				{
					case HttpStatus.POST_HEWPLUSIX_USERINFO_DEVICE_ID_ERROR: apiCallID = AuthSession.AuthOutcome.POLLUX_HTTP_RES_INVALID_DEVICEID; break;
					// A missing battle licence is reported as success.
					case HttpStatus.POST_HEWPLUSIX_USERINFO_USER_NO_BATTLE_LICENCE_ERROR: apiCallID = AuthSession.AuthOutcome.POLLUX_HTTP_RES_SUCCESS; break;
					case HttpStatus.POST_HEWPLUSIX_USERINFO_DEVICE_STATUS_ERROR: apiCallID = AuthSession.AuthOutcome.POLLUX_HTTP_RES_INVALID_SESSION; break;
					default: input.getResponseError().getResponseData(); break;
				}
			}
			else
			{
				input.getResponseError().getResponseData();
			}

			// Both values are set before doApiResultProcess is called.
			_PolluxApi.setApiCallState(new Launcher.PolluxUserID(users.UserId));
			_PolluxApi.setApiCallID(apiCallID);
			_PolluxApi.doApiResultProcess();
		}
	}

	/// <summary>
	/// Resends through doApiRetry; apart from the no-battle-licence status, which is reported as
	/// success, every failure ends as invalid user info.
	/// </summary>
	public class UnauthorizedRetryHandler : HttpExchange.RequestHandler
	{
		int numberOfRetry = 0;
		AuthSession _PolluxApi;
		public UnauthorizedRetryHandler(AuthSession api)
		{
			_PolluxApi = api;
		}
		public void HandleSuccess(HttpExchange input)
		{
			PolluxUserInfo users = new PolluxUserInfo();

			users.TryLoadUserId(input.getResponse(), true);

			_PolluxApi.setApiCallState(new Launcher.PolluxUserID(users.UserId));
			_PolluxApi.setApiCallID(AuthSession.AuthOutcome.POLLUX_HTTP_RES_SUCCESS);
			_PolluxApi.doApiResultProcess();
		}
		public void HandleFailure(HttpExchange input)
		{
			if (System.Net.HttpStatusCode.Unauthorized == input.getResponseError().getStatusCode())
			{
				// Per-instance 401 count, compared with kNumberOfRetry as in the other handlers.
				numberOfRetry++;
				if (numberOfRetry < int.Parse(Launcher.Properties.Resources.kNumberOfRetry))
				{
					String strAccessCode;
					AuthRequest accessCode;
					LauncherNative.GetAuthTicket(out strAccessCode);
					accessCode = new AuthRequest(strAccessCode);

					input.doApiRetry(accessCode, this);
					return;
				}
			}
            // The user id is read even on failure and passed to setApiCallState below.
            PolluxUserInfo users = new PolluxUserInfo();
            users.TryLoadUserId(input.getResponse(), true);

            AuthSession.AuthOutcome apiCallID = AuthSession.AuthOutcome.POLLUX_HTTP_RES_INVALID_USER_INFO;
            if (input.getResponseError().getErrorType() == System.Net.WebExceptionStatus.ProtocolError)
            {
                if ((HttpStatus)input.getResponseError().getStatusCode() == HttpStatus.POST_HEWPLUSIX_USERINFO_USER_NO_BATTLE_LICENCE_ERROR) apiCallID = AuthSession.AuthOutcome.POLLUX_HTTP_RES_SUCCESS;
                else input.getResponseError().getResponseData();
            }
            else
            {
                input.getResponseError().getResponseData();
            }

			_PolluxApi.setApiCallState(new Launcher.PolluxUserID(users.UserId));
			_PolluxApi.setApiCallID(apiCallID);
			_PolluxApi.doApiResultProcess();
		}
	}

	/// <summary>
	/// Resends through doApiRetry and maps the no-use-or-session status to invalid session and no
	/// battle licence to success.
	/// </summary>
	public class GateStatusRetryHandler : HttpExchange.RequestHandler
	{
		int numberOfRetry = 0;
		AuthSession _PolluxApi;
		public GateStatusRetryHandler(AuthSession api)
		{
			_PolluxApi = api;
		}
		public void HandleSuccess(HttpExchange input)
		{
			PolluxUserInfo users = new PolluxUserInfo();

			users.TryLoadUserId(input.getResponse(), true);

			_PolluxApi.setApiCallState(new Launcher.PolluxUserID(users.UserId));
			_PolluxApi.setApiCallID(AuthSession.AuthOutcome.POLLUX_HTTP_RES_SUCCESS);
			_PolluxApi.doApiResultProcess();
		}
		public void HandleFailure(HttpExchange input)
		{
			if (System.Net.HttpStatusCode.Unauthorized == input.getResponseError().getStatusCode())
			{
				// Counts 401 responses for this instance; once the count reaches kNumberOfRetry
				// the failure is mapped below instead.
				numberOfRetry++;
				if (numberOfRetry < int.Parse(Launcher.Properties.Resources.kNumberOfRetry))
				{
					String strAccessCode;
					AuthRequest accessCode;
					LauncherNative.GetAuthTicket(out strAccessCode);
					accessCode = new AuthRequest(strAccessCode);

					input.doApiRetry(accessCode, this);
					return;
				}
			}
            PolluxUserInfo users = new PolluxUserInfo();
            users.TryLoadUserId(input.getResponse(), true);

			// Default outcome when the status is not one of the two mapped cases or the error is
			// not a protocol error.
			AuthSession.AuthOutcome apiCallID = AuthSession.AuthOutcome.POLLUX_HTTP_RES_INVALID_USER_INFO;
			if (input.getResponseError().getErrorType() == System.Net.WebExceptionStatus.ProtocolError)
			{
				switch ((HttpStatus)input.getResponseError().getStatusCode())
				{
					case HttpStatus.POST_HEWPLUSIX_USERINFO_USER_NO_USE_OR_SESSION_ERROR: apiCallID = AuthSession.AuthOutcome.POLLUX_HTTP_RES_INVALID_SESSION; break;
					case HttpStatus.POST_HEWPLUSIX_USERINFO_USER_NO_BATTLE_LICENCE_ERROR: apiCallID = AuthSession.AuthOutcome.POLLUX_HTTP_RES_SUCCESS; break;
					default: input.getResponseError().getResponseData(); break;
				}
			}
			else
			{
				input.getResponseError().getResponseData();
			}

			_PolluxApi.setApiCallState(new Launcher.PolluxUserID(users.UserId));
			_PolluxApi.setApiCallID(apiCallID);
			_PolluxApi.doApiResultProcess();
		}
	}
}
