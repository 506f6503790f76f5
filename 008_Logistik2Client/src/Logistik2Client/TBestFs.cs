namespace Logistik2Client
{
    /// <summary>
    /// One line of goods receipt: the booking it comes from, the line's index in its rows, and
    /// the outgoing delivery note row that the dialogs fill in.
    /// </summary>
    public class TBestFs
    {
        public TBest localbest;
        public int rowindex;
        public TInkommandeFSRad _rad;
        /// <summary>
        /// True when the user set the rest (backorder) of the line himself.
        /// </summary>
        public bool explicit_restnotering;

        public TBestFs(TBest best, int index, TInkommandeFSRad rad)
        {
            localbest = best;
            rowindex = index;
            _rad = rad;
        }
    }
}
