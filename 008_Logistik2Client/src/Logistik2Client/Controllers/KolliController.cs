using System.ComponentModel;
using Logistik2Client.Models;

namespace Logistik2Client.Controllers
{
    /// <summary>
    /// The packages (kolli) of the order being picked, and the current one that picked
    /// transactions go into. KolliId numbers the packages from 1 in order of creation.
    /// </summary>
    public class KolliController
    {
        public delegate void OnKolliChangedHandler(KolliModel model);

        /// <summary>
        /// Raised when another package becomes the current one.
        /// </summary>
        public event OnKolliChangedHandler OnKolliChanged;

        private static KolliController instance;
        private readonly BindingList<KolliModel> items = new BindingList<KolliModel>();
        private KolliModel current;
        private int nextid = 1;

        public static KolliController Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new KolliController();
                }
                return instance;
            }
        }

        public BindingList<KolliModel> Items
        {
            get { return items; }
        }

        public KolliModel Current
        {
            get { return current; }
        }

        /// <summary>
        /// Forgets all packages, e.g. when a new order is picked.
        /// </summary>
        public void Clear()
        {
            items.Clear();
            current = null;
            nextid = 1;
        }

        /// <summary>
        /// Creates a package with the default values from the settings, with the given SSCC
        /// (empty when none), and makes it the current one.
        /// </summary>
        public KolliModel CreateNewKolli(string sscc)
        {
            KolliModel kolli = KolliModel.CreateNew(Logistik2ClientI.setting.KolliDefaultValues);
            kolli.KolliId = nextid++;
            kolli.KollinrSSCCnr = sscc;
            items.Add(kolli);
            SetKolli(kolli);
            return kolli;
        }

        public void SetKolli(KolliModel kolli)
        {
            current = kolli;
            if (OnKolliChanged != null)
            {
                OnKolliChanged(kolli);
            }
        }

        /// <summary>
        /// The package with this SSCC, or null.
        /// </summary>
        public KolliModel FindKolli(string sscc)
        {
            foreach (KolliModel kolli in items)
            {
                if (kolli.KollinrSSCCnr == sscc)
                {
                    return kolli;
                }
            }
            return null;
        }

        /// <summary>
        /// The package with this KolliId, or null.
        /// </summary>
        public KolliModel FindKolli(int kolliid)
        {
            foreach (KolliModel kolli in items)
            {
                if (kolli.KolliId == kolliid)
                {
                    return kolli;
                }
            }
            return null;
        }
    }
}
