namespace LogistikLib {
    static class IniStringHelper {
        /// <summary>
        /// "1" and "0" are checked first; other text goes through bool.TryParse, and anything it
        /// rejects (including "yes") yields false.
        /// </summary>
        public static bool AsBoolean(this string str) {
            bool result = false;

            if(str == "1") {
                return true;
            } else if(str == "0") {
                return false;
            } else {
                bool.TryParse(str, out result);
                return result;
            }
        }
        /// <summary>
        /// Empty, whitespace or unparseable text gives defvalue (null when none is given, so the
        /// caller's GetValueOrDefault supplies the setting's default).
        /// </summary>
        public static int? AsInteger(this string str, int? defvalue = null) {
            int local = 0;
            if (string.IsNullOrWhiteSpace(str)) {
                return defvalue;
            }
            if(int.TryParse(str,out local)) {
                return local;
            }
            return defvalue;
        }
    }
}
