namespace NorriNia.Helpers
{
    /// <summary>
    /// Whether a new order goes straight to the rows and the article search. The device setting
    /// (registry AutoSearch) wins unless it is Server, in which case the server's setting decides.
    /// </summary>
    public static class AutoSearchOrderHelper
    {
        public enum NavValues
        {
            Server = 0,
            Never = 1,
            Always = 2
        }

        public static NavValues GetEnumValue(int value)
        {
            return (NavValues)value;
        }

        public static NavValues GetSelectedValue()
        {
            NavValues value = GlobalSettings.AutoSok;
            if (value == NavValues.Server)
            {
                value = NavValues.Never;
                if (GlobalSettings.MiscSettings != null && GlobalSettings.MiscSettings.AutoSokOrder == TOrderAutoSokMode.Always)
                    value = NavValues.Always;
            }
            return value;
        }
    }
}
