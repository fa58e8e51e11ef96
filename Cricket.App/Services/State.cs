/*
 * A two-value outcome flag that service calls pair with their responses to report success or
 * error.
 */
namespace Cricket.App.Services
{
    public enum State
    {
        Success,
        Error
    }
}
