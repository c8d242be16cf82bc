using System;
using System.Threading;
using Launcher;
using Launcher.Properties;

namespace App
{
    /// <summary>
    /// One sign-in to the user service: sends the Steam auth ticket and hands the outcome and user
    /// id to whoever started it, on the thread that started it.
    /// </summary>
    public class AuthSession
    {
        public enum AuthOutcome
        {
            POLLUX_HTTP_RES_SUCCESS,
            POLLUX_HTTP_RES_INVALID_USER_INFO,
            POLLUX_HTTP_RES_INVALID_DEVICEID,
            POLLUX_HTTP_RES_INVALID_SESSION
        }

        private Action<AuthOutcome, PolluxUserID> resultHandler;
        private SynchronizationContext context;
        private PolluxUserID userId;
        private AuthOutcome outcome;

        public AuthSession(Action<AuthOutcome, PolluxUserID> resultHandler)
        {
            this.resultHandler = resultHandler;
            context = SynchronizationContext.Current;
        }

        /// <summary>
        /// Signs in at the takeover status URL (the staging one on a staging build).
        /// </summary>
        public void Start()
        {
            string ticket;
            LauncherNative.GetAuthTicket(out ticket);
            string url = LauncherNative.IsStaging() ? Resources.kTakeoverStatusURL_Dev : Resources.kTakeoverStatusURL;
            new HttpExchange(url).doApiRequest(new AuthRequest(ticket), new Session.StatusCodeRetryHandler(this));
        }

        public void setApiCallState(PolluxUserID id)
        {
            userId = id;
        }

        public void setApiCallID(AuthOutcome id)
        {
            outcome = id;
        }

        public void doApiResultProcess()
        {
            AuthOutcome result = outcome;
            PolluxUserID id = userId;
            if (null == context)
            {
                resultHandler(result, id);
                return;
            }
            context.Post(delegate { resultHandler(result, id); }, null);
        }
    }
}
