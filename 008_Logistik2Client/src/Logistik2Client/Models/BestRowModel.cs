/*
 * Presents one order row as a bindable model. A private TBestRad copy holds the row fields that
 * the properties expose and edit, and optional article data from the LogArtikel table supplies
 * supplier and stock figures. The constructor copies the row field by field. SetArticleData then
 * overwrites the descriptive fields from the article and announces every dependent property, and
 * GetRawData hands back the edited copy. Until article data is set, the stock properties return
 * empty strings or zero.
 */
using System.ComponentModel;
namespace Logistik2Client.Models
{
    public class BestRowModel : INotifyPropertyChanged
    {
        /// <summary>
        /// New object built in the constructor, so edits through the setters do not change the
        /// caller's TBestRad.
        /// </summary>
        private TBestRad primitive;
        /// <summary>
        /// Null until SetArticleData is called; the supplier and stock getters check it before
        /// reading.
        /// </summary>
        private TLogArtikel rawArticledata;

        /// <summary>
        /// The constructor copies twelve fields; Supplier is set only later, by its setter or by
        /// SetArticleData.
        /// </summary>
        public BestRowModel(TBestRad basedata)
        {
            primitive = new TBestRad();
            primitive.annanbenamning = basedata.annanbenamning;
            primitive.artnr = basedata.artnr;
            primitive.bestallt = basedata.bestallt;
            primitive.enhet = basedata.enhet;
            primitive.kortnamn = basedata.kortnamn;
            primitive.levartnr = basedata.levartnr;
            primitive.leveransdatum = basedata.leveransdatum;
            primitive.radnr = basedata.radnr;
            primitive.streckkod = basedata.streckkod;
            primitive.text = basedata.text;
            primitive.textrad = basedata.textrad;
            primitive.vantas = basedata.vantas;
        }

        #region Properties

        /// <summary>
        /// Maps a null article number to an empty string; the other text getters return the stored
        /// value as it is, null included.
        /// </summary>
        public string Artnr
        {
            get
            {
                if (primitive.artnr != null)
                {
                    return primitive.artnr;
                }
                return string.Empty;
            }
        }

        public string Text
        {
            get { return primitive.text; }
            set
            {
                primitive.text = value;
                FirePropertyChanged("Text");
            }
        }

        public string AlternativeText
        {
            get { return primitive.annanbenamning; }
            set
            {
                primitive.annanbenamning = value;
                FirePropertyChanged("AlternativeText");
            }
        }

        public string Unit {
            get { return primitive.enhet; }
            set
            {
                primitive.enhet = value;
                FirePropertyChanged("Unit");
            }
        }

        public double BestAntal {
            get { return primitive.bestallt; }
            set
            {
                primitive.bestallt = value;
                FirePropertyChanged("BestAntal");
            }
        }

        /// <summary>
        /// Read-only; only SetArticleData changes the barcode, and it raises Barcode itself.
        /// </summary>
        public string Barcode {
            get { return primitive.streckkod; }
        }

        public string Supplier
        {
            get
            {
                return primitive.leverantor;
            }
            set
            {
                primitive.leverantor = value;
                FirePropertyChanged("Supplier");
            }
        }

        public string MainSupplier
        {
            get 
            { 
                string temp = string.Empty;
                if (rawArticledata != null)
                {
                    temp = rawArticledata.huvudlev;
                }
                return temp;
            }
        }

        /// <summary>
        /// Stock figures are returned as text via ToString, so a row without article data shows an
        /// empty string here, while the three level getters below return 0.
        /// </summary>
        public string InStock
        {
            get
            {
                string temp = string.Empty;
                if (rawArticledata != null)
                {
                    temp = rawArticledata.ilager.ToString();
                }
                return temp; 
            }
        }

        public string Disponibelt
        {
            get
            {
                string temp = string.Empty;
                if (rawArticledata != null)
                {
                    temp = rawArticledata.disponibelt.ToString();
                }
                return temp;
            }
        }

        /// <summary>
        /// SetArticleData forces this to false, so a row given article data is no longer a text
        /// row.
        /// </summary>
        public bool IsTextRow {
            get { return primitive.textrad; }        
        }

        public double StockOrderPoint {
            get
            {
                double temp = 0;
                if (rawArticledata != null)
                {
                    temp = rawArticledata.bestpunkt;
                }
                return temp;
            }
        }

        public double StockMinBest {
            get
            {
                double temp = 0;
                if (rawArticledata != null)
                {
                    temp = rawArticledata.bestmin;
                }
                return temp;
            }
        }

        public double StockMaxLevel {
            get
            {
                double temp = 0;
                if (rawArticledata != null)
                {
                    temp = rawArticledata.bestmax;
                }
                return temp;
            }
        }

        #endregion //Properties

        /// <summary>
        /// Returns the internal copy itself, so the caller sees every edit made through the setters
        /// and SetArticleData, and changes it makes bypass PropertyChanged.
        /// </summary>
        public TBestRad GetRawData()
        {
            return primitive;
        }

        /// <summary>
        /// Använd datan från LogArtikel-tabellen för att populera modellen.
        /// </summary>
        public void SetArticleData(TLogArtikel artikeldata)
        {
            // Stored first so that MainSupplier, InStock, Disponibelt and the stock-level getters
            // read the new article when the notifications below fire; artikeldata must not be
            // null, since its fields are read directly.
            rawArticledata = artikeldata; 
            primitive.artnr = artikeldata.artnr;
            primitive.text = artikeldata.ben;
            primitive.enhet = artikeldata.enhet;
            primitive.annanbenamning = artikeldata.ext_ben;
            primitive.streckkod = artikeldata.streckkod;
            primitive.textrad = false;
            // Supplier takes the article's main supplier, replacing any value set earlier through
            // the setter.
            primitive.leverantor = artikeldata.huvudlev;

            // The fields above are written directly rather than through the setters, so every
            // affected property is announced here, including the read-only ones that depend on
            // rawArticledata.
            FirePropertyChanged("Artnr");
            FirePropertyChanged("Text");
            FirePropertyChanged("Unit");
            FirePropertyChanged("Barcode");
            FirePropertyChanged("AlternativeText");
            FirePropertyChanged("Supplier");
            FirePropertyChanged("IsTextRow");
            FirePropertyChanged("MainSupplier");
            FirePropertyChanged("Disponibelt");
            FirePropertyChanged("InStock");
            FirePropertyChanged("StockOrderPoint");
            FirePropertyChanged("StockMinBest");
            FirePropertyChanged("StockMaxLevel");
        }

        #region Binding

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion //Binding
    }
}
