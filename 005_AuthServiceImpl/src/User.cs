/*
 * Defines the user record that LoadUsersHelper reads and writes, plus two enums stored in the file
 * as their integer values. The Description attributes carry display text for each value.
 */
using System.ComponentModel;

namespace AuthServiceImpl
{
    public enum ShowEmptyPostsModes
    {
        [Description("Standardvärde")]
        Default = 0,
        [Description("Alltid")]
        Ja = 1,
        [Description("Aldrig")]
        Nej = 2
    }

    public enum UserLevel
    {
        [Description("Användare")]
        User = 0,
        [Description("Administratör")]
        Administrator = 5
    }

    public class User
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string OurRef { get; set; }
        public string SalesMan { get; set; }
        public string CustomerFilter { get; set; }
        public string OrderFilter { get; set; }
        public UserLevel Level { get; set; }
        public ShowEmptyPostsModes FilterShowEmptyPosts { get; set; }       

        /// <summary>
        /// These defaults are also what loaded users get when columns 8 and 9 are absent.
        /// </summary>
        public User()
        {
            Level = UserLevel.User;
            FilterShowEmptyPosts = ShowEmptyPostsModes.Default;
        }
    }
}
