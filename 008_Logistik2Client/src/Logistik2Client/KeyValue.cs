namespace Logistik2Client
{
    /// <summary>
    /// A key and its display value, for grids and combos. Hashes as its key, so that
    /// SelectedItem.GetHashCode() of an enum item gives the enum value.
    /// </summary>
    public class KeyValue
    {
        private readonly object key;
        private readonly string value;

        public KeyValue(object key, string value)
        {
            this.key = key;
            this.value = value;
        }

        public object Key
        {
            get { return key; }
        }

        public string Value
        {
            get { return value; }
        }

        public override bool Equals(object obj)
        {
            KeyValue other = obj as KeyValue;
            return other != null && Equals(key, other.key);
        }

        public override int GetHashCode()
        {
            return key == null ? 0 : key.GetHashCode();
        }

        public override string ToString()
        {
            return value;
        }
    }
}
