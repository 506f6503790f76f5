namespace NorriNia
{
    /// <summary>
    /// A server property name and its values joined with commas, for listing.
    /// </summary>
    public class KeyValue
    {
        private readonly string key;
        private readonly string value;

        public KeyValue(string key, string value)
        {
            this.key = key;
            this.value = value;
        }

        public string Key
        {
            get { return key; }
        }

        public string Value
        {
            get { return value; }
        }

        public override string ToString()
        {
            return key + " = " + value;
        }
    }
}
