/*
 * Stores and loads lists of favorites items as XML files, one per favorites template number. The
 * files sit in a Favorites folder under a fixed subfolder of the machine-wide application data
 * folder. GetFavoritesFilePath maps the template number to a file name and creates the folder when
 * it is missing. SaveFavorites serializes the request's item list to that file and GetFavorites
 * reads it back. Both request methods return null instead of throwing when a step fails.
 */
using log4net;
using OO4Service;
using OrderOnlineLib.Helpers;
using OrderOnlineLib.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace OrderOnlineLib.Controllers
{
    public class FavoritesController
    {
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the path with FileSavedSuccesfully false when serialization failed, and null
        /// when building the path threw.
        /// </summary>
        internal SaveFavoritesResponse SaveFavorites(SaveFavoritesRequest req)
        {
            try
            {
                string filePath = GetFavoritesFilePath(req.favoritesTemplate);

                bool isSaveSuccesfull = SerializeToXML(req, filePath);

                return new SaveFavoritesResponse() { FilePath = filePath, FileSavedSuccesfully = isSaveSuccesfull };
            }
            catch (Exception exp)
            {
            }
            return null;
        }

        private static bool SerializeToXML(SaveFavoritesRequest item, string filename)
        {
            try
            {
                //XML serializaiton:
                var writer = new XmlSerializer(typeof(List<FavoritesItem>));
                // StreamWriter replaces any existing file. Only FavoritesItems is written, not the
                // rest of the request.
                using (TextWriter tw = new StreamWriter(filename))
                {
                    writer.Serialize(tw, item.FavoritesItems);
                }
                    
                return true; //if succefull   
            }
            catch (Exception ex)
            {
                logger.Error("Failed to serialize favorites", ex);
            }

            return false;
        }

        /// <summary>
        /// Throws if the file does not exist or its content is not a serialized FavoritesItem list.
        /// </summary>
        public static List<FavoritesItem> DeserializeFromXML(string filename)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<FavoritesItem>));
            using (TextReader tr = new StreamReader(filename))
            {
                return (List<FavoritesItem>)serializer.Deserialize(tr);
            }
        }

        internal GetFavoritesResponse GetFavorites(GetFavoritesRequest req)
        {
            try
            {
                GetFavoritesResponse res = new GetFavoritesResponse { templateNr = req.favoritesTemplate };
                string filePath = GetFavoritesFilePath(req.favoritesTemplate); // file path and file name
                res.FavoriteItems = new List<FavoritesItem>();
                // For a template that was never saved, the file is missing and deserialization
                // throws, so the method logs the error and returns null rather than an empty list.
                res.FavoriteItems = DeserializeFromXML(filePath);

                return res;
            }
            catch (Exception ex)
            {
                logger.Error("Failed to GetFavorites", ex);
            }
            return null;
        }

        internal string GetFavoritesFilePath(int templatenr)
        {
            string specialAppFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\DraraLix\\WeldeZo";

            string favoritesFolderPath = Path.Combine(specialAppFolder, "Favorites");

            if (!Directory.Exists(favoritesFolderPath))
            {
                Directory.CreateDirectory(favoritesFolderPath);
            }

            string fileName = GetFileByTemplate(templatenr).ToString();

            // Example: template 2 gives Topp5.xml inside the Favorites folder.
            string filePath = favoritesFolderPath + "\\" + fileName + ".xml";

            return filePath;
        }

        /// <summary>
        /// Numbers 1, 2 and 3 map to their own templates. Any other number, including 0 or a
        /// negative one, falls back to Favorites and so shares the file of template 1.
        /// </summary>
        internal OrderFavoritesTemplate GetFileByTemplate(int templatnr)
        {
            OrderFavoritesTemplate ot;
            switch (templatnr)
            {
                case 1:
                    ot = OrderFavoritesTemplate.Favorites;
                    break;
                case 2:
                    ot = OrderFavoritesTemplate.Topp5;
                    break;
                case 3:
                    ot = OrderFavoritesTemplate.Toppa5;
                    break;
                default:
                    ot = OrderFavoritesTemplate.Favorites;
                    break;
            }
            return ot;
        }
    }
}
