/*
 * Named error codes: NotAuthorized is negative and OK is zero.
 */
namespace AuthService
{
    public class Enums
    {
        public enum Errors
        {
            NotAuthorized = -100,
            OK = 0
        }
    }
}
