/*
 * Writes and deletes order and package (kolli) rows for one document number in the application
 * database, and each call opens and disposes its own AppContext. Deletes run as raw parameterised
 * SQL, while inserts go through the entity sets and SaveChanges. CreateManyKolli turns request
 * kolli data, whose measures and dates arrive as strings, into Kolli entities with nested
 * KolliItem children. Every method logs a failure through the shared static logger and then
 * rethrows it, so callers still receive the original exception.
 */
using System;
using System.Linq;
using AppEntitiesLib;
using AppContext = AppEntitiesLib.AppContext;
using AppEntitiesLib.EntityModel;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Reflection;
using log4net;
using System.Globalization;

namespace LogistikLib.Controllers
{
    internal class LogistikDBHelper
    {
        /// <summary>
        /// Deletes, in one SQL statement, every orders row whose orderno equals documentNo. If no
        /// row matches, nothing is removed and no error is raised.
        /// </summary>
        internal static void RemoveOrder(Int64 documentNo)
        {
            try
            {
                using (AppContext acontext = new AppContext())
                {
                    // The number goes in as a parameter, so it is never spliced into the SQL text.
                    SqlParameter sqlp1 = new SqlParameter("@p1", documentNo);
                    acontext.Database.ExecuteSqlCommand(@" delete from orders where orderno = @p1 ", sqlp1);
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to remove order", ex);
                // A bare throw rethrows the logged exception with its original stack trace.
                throw;
            }

        }

        /// <summary>
        /// Inserts one Order for documentNo. A null sendDate falls back to the current local time,
        /// so ExtraDate1 is always filled. The code makes no check for an existing order with the
        /// same number.
        /// </summary>
        internal static void AddOrder(Int64 documentNo, DateTime? sendDate)
        {

            try
            {
                using (AppContext acontext = new AppContext())
                {
                    acontext.Orders.Add(new Order
                    {
                        ExtraDate1 = sendDate ?? DateTime.Now,
                        OrderNo = documentNo
                    });
                    // Nothing reaches the database until SaveChanges, so a constraint failure
                    // surfaces here and is handled by the catch block.
                    acontext.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to add order", ex);
                throw;
            }

        }


        /// <summary>
        /// Removes the package items first and then the packages for documentNo, as two separate
        /// statements. If the second statement fails, the items deleted by the first stay deleted.
        /// </summary>
        internal static void RemoveKolli(Int64 documentNo)
        {
            try
            {
                using (AppContext acontext = new AppContext())
                {
                    SqlParameter sqlp1 = new SqlParameter("@p1", documentNo);
                    // A second parameter object is needed because a SqlParameter that is already
                    // in one command's parameter collection cannot be added to another.
                    SqlParameter sqlp2 = new SqlParameter("@p1", documentNo);
                    acontext.Database.ExecuteSqlCommand(@" delete from KolliItems where orderno = @p1 ", sqlp1);
                    acontext.Database.ExecuteSqlCommand(@" delete from Kollis where orderno = @p1 ", sqlp2);
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to remove kolli", ex);
                throw;
            }
        }

        /// <summary>
        /// A null array throws ArgumentNullException, and an empty array adds nothing. Each element
        /// becomes one Kolli, with its lines as KolliItems. SaveChanges runs after every element,
        /// so when a later element fails, the earlier ones are already stored.
        /// </summary>
        internal static void CreateManyKolli(long documentNo, LogistikService.ReportPicklistRequestKolliItem[] kolliData)
        {
            if (kolliData == null)
            {
                throw new ArgumentNullException("kolliData");
            }

            try
            {
                using (AppContext acontext = new AppContext())
                {
                    // Height, width and length from the request are divided by this value before
                    // they are stored. For example, a Height of 250 is stored as the result of 250
                    // / 100.
                    int heightWithWithAndLengthDivider = 100;
                    foreach (var rKolli in kolliData)
                    {
                        // OrderNo is stored as text here but as a number on KolliItem.
                        // Convert.ToDecimal reads the measure strings in the current culture, and
                        // blank strings become null. BestBefore must match yyyy-MM-dd exactly; any
                        // other format makes ParseExact throw a FormatException, which is logged
                        // and rethrown.
                        Kolli kolli = new Kolli
                        {
                            OrderNo = documentNo.ToString(),
                            NumKolli = rKolli.Quantity,
                            KolliIdentification = rKolli.Identity,
                            KolliNo = rKolli.Number,
                            PackageCode = rKolli.PackageCode,
                            PackageText = rKolli.Packagetext,
                            BatchNo = rKolli.BatchNo,
                            GrossVolume = !string.IsNullOrWhiteSpace(rKolli.GrossVolume)
                                ? Convert.ToDecimal(rKolli.GrossVolume)
                                : (decimal?)null,
                            GrossWeight = !string.IsNullOrWhiteSpace(rKolli.GrossWeight)
                                ? Convert.ToDecimal(rKolli.GrossWeight)
                                : (decimal?)null,
                            Area = !string.IsNullOrWhiteSpace(rKolli.SquareMeter)
                                ? Convert.ToDecimal(rKolli.SquareMeter)
                                : (decimal?)null,
                            BestBeforeDate = !string.IsNullOrWhiteSpace(rKolli.BestBefore)
                                ? DateTime.ParseExact(rKolli.BestBefore, "yyyy-MM-dd", CultureInfo.InvariantCulture)
                                : (DateTime?)null

                        };
                        // A null or zero dimension is skipped, which leaves the Kolli property at
                        // its default instead of storing zero; width and length below follow the
                        // same rule.
                        if (rKolli.Height != null && rKolli.Height != 0)
                        {
                            if (heightWithWithAndLengthDivider != 0)
                            {
                                kolli.Height = Convert.ToDecimal(rKolli.Height / heightWithWithAndLengthDivider);
                            }
                            else
                            {
                                kolli.Height = Convert.ToDecimal(rKolli.Height);
                            }
                        }
                        if (rKolli.Width != null && rKolli.Width != 0)
                        {
                            if (heightWithWithAndLengthDivider != 0)
                            {
                                kolli.Width = Convert.ToDecimal(rKolli.Width / heightWithWithAndLengthDivider);
                            }
                            else
                            {
                                kolli.Width = Convert.ToDecimal(rKolli.Width);
                            }
                        }
                        if (rKolli.Length != null && rKolli.Length != 0)
                        {
                            if (heightWithWithAndLengthDivider != 0)
                            {
                                kolli.Length = Convert.ToDecimal(rKolli.Length / heightWithWithAndLengthDivider);
                            }
                            else
                            {
                                kolli.Length = Convert.ToDecimal(rKolli.Length);
                            }
                        }


                        // Null Lines give an empty item array. ToArray builds the items before the
                        // Kolli is added. A null item Quantity stays null, and a blank DueDate
                        // gives a null BestBeforeDate.
                        kolli.KolliItems = rKolli.Lines == null ? new KolliItem[] { } : rKolli.Lines.Select(ki =>
                        {
                            return new KolliItem()
                            {
                                OrderNo = documentNo,
                                OrderRowNo = ki.RowNo,
                                Quantity = ki.Quantity != null ? Convert.ToDecimal(ki.Quantity) : (decimal?)null,
                                Artnr = ki.ArticleNo,
                                Name = ki.Name,
                                Serial = ki.Serial,
                                BatchNo = ki.BatchNo,
                                BestBeforeDate =
                                    !string.IsNullOrWhiteSpace(ki.DueDate)
                                    ? DateTime.ParseExact(ki.DueDate, "yyyy-MM-dd", CultureInfo.InvariantCulture)
                                    : (DateTime?)null
                            };
                        }).ToArray();
                        // Adding the Kolli also adds its attached KolliItems, and both are written
                        // by the SaveChanges that follows.
                        acontext.Kolli.Add(kolli);
                        acontext.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to save kolli", ex);
                throw;
            }
        }

        /// <summary>
        /// Shared by all methods. The logger is named after the declaring type, which is found
        /// through reflection.
        /// </summary>
        static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    }
}
