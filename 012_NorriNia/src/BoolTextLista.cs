namespace NorriNia
{
    /// <summary>
    /// Klass som hanterar boolvariab som texter
    /// </summary>
    public class BoolTextLista
    {
        // Private Variabler
        private bool _aBoolValue;
        /// <summary>
        /// Pairs a bool with its display text. Both are fixed at construction.
        /// </summary>
        private string _text;

        // Konstruktor
        public BoolTextLista(bool code, string aText)
        {
            this._aBoolValue = code;
            this._text = aText;
        }
        // Egenskaper...
        public bool Kod
        {
            get { return _aBoolValue; }
        }
        public string Text
        {
            get { return _text; }
        }
    }

}
