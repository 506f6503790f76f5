namespace NorriNia.Models
{
    /// <summary>
    /// A project for the order's project combo: Kod is the project number (upper case, as the
    /// order's project is compared), Name its display text. Built from null it is the empty choice.
    /// </summary>
    public class ProjectListItem
    {
        private readonly string kod;
        private readonly string name;

        public ProjectListItem(TProjekt projekt)
        {
            kod = projekt == null ? string.Empty : (projekt.projektnr ?? string.Empty).ToUpper();
            name = projekt == null ? string.Empty : projekt.namn;
        }

        public string Kod
        {
            get { return kod; }
        }

        public string Name
        {
            get { return name; }
        }
    }
}
