/*
 * Holds one lazily created Settings instance whose user list is filled and persisted through
 * LoadUsersHelper using the static UserDataFile path. Add assigns each new user's id.
 */
using AuthServiceImpl.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace AuthServiceImpl
{
    public class Settings
    {
        static Settings instance;
        public Settings() {
            Users = new List<User>();
        }
        public static Settings Instance {
            get{
                if(instance == null){
                    instance = new Settings();
                }
                return instance;
            }
        }

        /// <summary>
        /// Must be set before Load or Save, otherwise the helper throws ArgumentException.
        /// </summary>
        public static string UserDataFile { get; set; }
        public List<User> Users { get; set; }

        public void Load() {
            Users = LoadUsersHelper.Load(UserDataFile);
        }

        public void Save() {
            LoadUsersHelper.Save(UserDataFile);
        }

        /// <summary>
        /// Overwrites u.Id with one past the highest existing id: ids 1 and 4 give 5, and an empty
        /// list gives 1.
        /// </summary>
        public void Add(User u) {
            var max = Users.Count == 0 ? 0 : Users.Max(w => w.Id);
            max++;
            u.Id = max;
            Users.Add(u);
        }
    }
}
