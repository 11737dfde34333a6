// Stand-in for DotNetOpenAuth's ProtocolException (the library is not served here): Fentabex's
// GoogleCalendarExtensions catches it for an expired token and lets it pass on.
namespace DotNetOpenAuth.Messaging
{
    /// <summary>An OAuth protocol error.</summary>
    public class ProtocolException : System.Exception
    {
        public ProtocolException(string message) : base(message)
        {
        }
    }
}
