namespace NorriNia
{
    /// <summary>
    /// Creada para que se muestre colocando el metodo TO STRING manualmente para asi retornar el Text
    /// </summary>
    public class TextLista
    {
        private string text;

        /// <summary>
        /// Null is stored unchanged; the text never changes after construction.
        /// </summary>
        public TextLista(string strText)
        {
            text = strText;
        }

        public string Text
        {
            get { return text; }
        }

        /// <summary>
        /// List and drop-down controls display each item's ToString, so this returns the wrapped
        /// text.
        /// </summary>
        public override string ToString()
        {
            return text;
        }
    }
}
