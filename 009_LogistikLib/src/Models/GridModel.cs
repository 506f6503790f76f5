using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace LogistikLib.Models
{
    /// <summary>
    /// Represents a settings file for a Fenix-Logistik 2.0 grid Eg. ordredelivery.gr2
    /// </summary>
    /// 
    public class GridModel
    {
        #region Public Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public GridModel()
        {
            // Both start empty rather than null.
            this.GridName = string.Empty;
            this.GridSort = string.Empty;
        }
        #endregion


        #region Public properties
        /// <summary>
        /// Gets or sets the grid name
        /// </summary>
        public string GridName { get; set; }

       
        /// <summary>
        /// Gets or sets the grid sort
        /// </summary>
        public string GridSort { get; set; }

        #endregion

        #region Static Methods
        /// <summary>
        /// reaads a settings gr2 file and return the columns as GridModel objects
        /// </summary>
        /// <param name="filename">Fully qualified file name</param>
        /// <returns></returns>
        public static List<GridModel> Load(string filename)
        {
            // Fails early for a null or empty name. A missing file still throws from ReadAllLines.
            if (String.IsNullOrEmpty(filename))
                throw new ArgumentException("Invalid filename");

            List<GridModel> grids = new List<GridModel>();

            // The file is read as ISO-8859-1, so non-ASCII characters must be saved in that
            // encoding to load correctly.
            var lines = System.IO.File.ReadAllLines(filename,Encoding.GetEncoding("iso-8859-1"));

            int counter = 0;

            foreach (var line in lines)
            {
                // Each line becomes one entry and GridSort is its zero-based position as text:
                // lines "A","B" give ("A","0") and ("B","1"). Blank lines are kept as entries too.
                grids.Add(new GridModel {GridName = line, GridSort = counter.ToString()});
                counter++;

            }
            return grids;

            
        }
        #endregion
    }
}
