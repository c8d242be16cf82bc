/*
 * Tests AuthSession's sign-in by feeding each retry handler answers from FakeService and recording
 * what the session's callback receives. The callback fills a Result and sets its event last, and
 * the test thread waits on that event. Exchange sends one AuthRequest through HttpExchange to a
 * url, with a handler that reflection builds around the session. FakeService.Answer zeroes its
 * request count along with the new status and body, so FakeService.Requests tells how many times
 * the handler sent the request.
 */
using System;
using System.Threading;
using App;
using Launcher;
using Session;
using Xunit;

namespace Launcher.Tests
{
    /// <summary>
    /// The sign-in to the user service: the outcome and user id that each answer of the service
    /// ends in, and how often a refused ticket is sent again.
    /// </summary>
    public class SignInTests
    {
        private const AuthSession.AuthOutcome Success = AuthSession.AuthOutcome.POLLUX_HTTP_RES_SUCCESS;
        private const AuthSession.AuthOutcome InvalidUserInfo = AuthSession.AuthOutcome.POLLUX_HTTP_RES_INVALID_USER_INFO;
        private const AuthSession.AuthOutcome InvalidDeviceId = AuthSession.AuthOutcome.POLLUX_HTTP_RES_INVALID_DEVICEID;
        private const AuthSession.AuthOutcome InvalidSession = AuthSession.AuthOutcome.POLLUX_HTTP_RES_INVALID_SESSION;

        /// <summary>
        /// What a session reported, once it has reported.
        /// </summary>
        private class Result
        {
            /// <summary>
            /// Set only after the other fields are written, so once Wait succeeds the fields can be
            /// read.
            /// </summary>
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public AuthSession.AuthOutcome Outcome;
            public string UserId;
            /// <summary>
            /// Incremented atomically on each report; a handler that reported twice would leave 2
            /// here.
            /// </summary>
            public int Calls;

            public void Wait()
            {
                // Thirty seconds bounds a hung exchange, so the test fails with this message
                // instead of blocking.
                Assert.True(Done.WaitOne(TimeSpan.FromSeconds(30)), "the sign-in reported no outcome");
            }
        }

        /// <summary>
        /// A session made with no SynchronizationContext, so it reports on the worker thread.
        /// </summary>
        private static AuthSession NewSession(Result result)
        {
            SynchronizationContext saved = SynchronizationContext.Current;
            // The context is cleared only around the constructor and restored in finally, so the
            // calling thread keeps its own context.
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return new AuthSession(delegate (AuthSession.AuthOutcome outcome, PolluxUserID id)
                {
                    result.Outcome = outcome;
                    // A null id stays null; the down-service test expects an empty string, so in
                    // that case the callback still gets an id object.
                    result.UserId = null == id ? null : id.ToString();
                    Interlocked.Increment(ref result.Calls);
                    result.Done.Set();
                });
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(saved);
            }
        }

        /// <summary>
        /// One exchange at url with a handler of the given type, waited for.
        /// </summary>
        private static Result Exchange(Type handler, string url)
        {
            Result result = new Result();
            AuthSession session = NewSession(result);
            // Activator passes the session as the handler's only constructor argument, and the
            // cast throws if the type is not a RequestHandler.
            new HttpExchange(url).doApiRequest(new AuthRequest("t"), (HttpExchange.RequestHandler)Activator.CreateInstance(handler, session));
            result.Wait();
            return result;
        }

        [Fact]
        public void SigningInWithTheStandInsTicketGivesItsUserId()
        {
            Result result = new Result();
            // Start runs the sign-in without Exchange, and the result must carry the id
            // 39734273_1.
            NewSession(result).Start();
            result.Wait();
            Assert.Equal(Success, result.Outcome);
            Assert.Equal("39734273_1", result.UserId);
        }

        [Fact]
        public void ARefusedTicketIsSentKNumberOfRetryTimesInAllThenFails()
        {
            // With 401 on every request, the request goes out three times in all and the callback
            // still reports once.
            FakeService.Answer(401, "{\"error\":\"expired ticket\"}");
            Result result = Exchange(typeof(StatusCodeRetryHandler), FakeService.Url);
            Assert.Equal(InvalidUserInfo, result.Outcome);
            Assert.Equal(3, FakeService.Requests);
            Assert.Equal(1, result.Calls);
        }

        /// <summary>
        /// Each handler's own mapping of the service's status; the id in the body, on success and
        /// on error alike, is handed on.
        /// </summary>
        [Theory]
        [InlineData(typeof(StatusCodeRetryHandler), 200, "1_2", Success)]
        [InlineData(typeof(StatusCodeRetryHandler), 600, "7_8", InvalidDeviceId)]
        [InlineData(typeof(StatusCodeRetryHandler), 606, "7_8", Success)]
        [InlineData(typeof(StatusCodeRetryHandler), 601, "7_8", InvalidSession)]
        [InlineData(typeof(StatusCodeRetryHandler), 500, "7_8", InvalidUserInfo)]
        [InlineData(typeof(UnauthorizedRetryHandler), 606, "7_8", Success)]
        [InlineData(typeof(UnauthorizedRetryHandler), 600, "7_8", InvalidUserInfo)]
        [InlineData(typeof(GateStatusRetryHandler), 605, "7_8", InvalidSession)]
        [InlineData(typeof(GateStatusRetryHandler), 606, "7_8", Success)]
        public void TheServicesStatusMapsToAnOutcome(Type handler, int status, string id, AuthSession.AuthOutcome expected)
        {
            // Each case answers once. A count of 1 means none of these statuses is retried, and
            // the id in the body is handed on whether the outcome is success or an error. For
            // example, StatusCodeRetryHandler maps 601 to InvalidSession, while
            // UnauthorizedRetryHandler maps 600 to InvalidUserInfo.
            FakeService.Answer(status, "{\"UserID\":\"" + id + "\"}");
            Result result = Exchange(handler, FakeService.Url);
            Assert.Equal(expected, result.Outcome);
            Assert.Equal(id, result.UserId);
            Assert.Equal(1, FakeService.Requests);
        }

        [Fact]
        public void APlainTextAnswerGivesTheIdAfterItsLabel()
        {
            // The body is not JSON; the label "UserID:" is followed by a space and a tab, and only
            // "7_8" must come out.
            FakeService.Answer(200, "UserID: \t7_8");
            Assert.Equal("7_8", Exchange(typeof(StatusCodeRetryHandler), FakeService.Url).UserId);
        }

        [Fact]
        public void AServiceThatIsDownGivesInvalidUserInfoAndNoId()
        {
            // Nothing is expected to answer on loopback port 9, so the exchange fails; the outcome
            // is InvalidUserInfo and the id is an empty string, not null.
            Result result = Exchange(typeof(StatusCodeRetryHandler), "http://127.0.0.1:9/");
            Assert.Equal(InvalidUserInfo, result.Outcome);
            Assert.Equal("", result.UserId);
        }
    }
}
