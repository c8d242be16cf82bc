using System.Runtime.Serialization;

namespace App
{
    /// <summary>
    /// The sign-in request body: the Steam auth ticket.
    /// </summary>
    [DataContract]
    public class AuthRequest
    {
        [DataMember(Name = "ticket")]
        public string Ticket;

        public AuthRequest(string ticket)
        {
            Ticket = ticket;
        }
    }
}
