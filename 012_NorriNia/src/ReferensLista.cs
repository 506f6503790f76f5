namespace NorriNia
{
	/// <summary>
	/// Klass som innehåller kod och testverding
	/// </summary>
	public class ReferensLista
	{
		// Private Variabler
		string kod;
		/// <summary>
		/// Code and display name pair. ToString returns the name so list controls show it.
		/// </summary>
		string referens;

		// Konstruktor
		public ReferensLista(string kod, string referens)
		{
			this.kod = kod;
			this.referens = referens;
		}
		// Egenskaper...
		public string Kod
        {
            get { return kod; }
        }
        public string Namn
        {
            get { return referens; }
        }
        public override string ToString()
        {
            return referens;
        }
	}
}
