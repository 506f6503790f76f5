namespace NorriNia.Models
{
    public class ResultatEnhetModel
    {

        string kod = string.Empty; //Hör ihop med koden som används av det sammanställande programmet
        string referens = string.Empty; //Hör ihop med namnet som visas upp i det sammanställande programmet bredvid kod


        public ResultatEnhetModel(string kod, string referens)
        {
            this.kod = kod;
            this.referens = referens;
        }

        public string Kod
        {
            get { return kod; }
        }

        public string Referens
        {
            get { return referens; }
        }

        public string Namn
        {
            // Only an empty code gives an empty name; code "A1" with reference "Box" gives "A1 -
            // Box".
            get { return kod != string.Empty ? kod + " - " + referens : string.Empty; }
        }
    }
}
