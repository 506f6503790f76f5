namespace Logistik2Client.Controllers
{
    /// <summary>
    /// Sums over the order being picked (Logistik2ClientI.Orderhuvud), for the kolli defaults.
    /// </summary>
    public class OrderController
    {
        /// <summary>
        /// Article weight times picked quantity, over the order's article rows.
        /// </summary>
        public static decimal SummarizeWeight()
        {
            decimal sum = 0;
            foreach (TLogOrderrad rad in Rows())
            {
                sum += rad.vikt * (decimal)rad.antal;
            }
            return sum;
        }

        /// <summary>
        /// Article volume times picked quantity, over the order's article rows.
        /// </summary>
        public static decimal SummarizeVolume()
        {
            decimal sum = 0;
            foreach (TLogOrderrad rad in Rows())
            {
                sum += rad.volym * (decimal)rad.antal;
            }
            return sum;
        }

        private static System.Collections.Generic.IEnumerable<TLogOrderrad> Rows()
        {
            if (Logistik2ClientI.Orderhuvud == null || Logistik2ClientI.Orderhuvud.Orderrader == null)
            {
                yield break;
            }
            foreach (TLogOrderrad rad in Logistik2ClientI.Orderhuvud.Orderrader)
            {
                if (!rad.textrad)
                {
                    yield return rad;
                }
            }
        }
    }
}
