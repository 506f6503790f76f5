namespace NorriNia.Helpers
{
    /// <summary>
    /// Whether a new order opens again after one is saved. The device setting (registry
    /// AutoCreateOrder) wins unless it is Server, in which case the server's setting decides.
    /// </summary>
    public static class AutoCreateOrderHelper
    {
        public enum AutoOrderValues
        {
            Server = 0,
            Never = 1,
            Always = 2
        }

        public static AutoOrderValues GetEnumValue(int value)
        {
            return (AutoOrderValues)value;
        }

        public static AutoOrderValues GetSelectedValue()
        {
            AutoOrderValues value = GlobalSettings.AutoCreateNewOrder;
            if (value == AutoOrderValues.Server)
            {
                value = AutoOrderValues.Never;
                if (GlobalSettings.MiscSettings != null && GlobalSettings.MiscSettings.AutoCreateNewOrder == TOrderAutoCreateNewMode.Always)
                    value = AutoOrderValues.Always;
            }
            return value;
        }
    }
}
