/*
 * Sends an article's number, stock place and barcode to the server as one update request and shows
 * the wait cursor during the call. Errors come back to the caller.
 */
using System;
using System.Windows.Forms;
using Logistik2Client.Models;
using log4net;

namespace Logistik2Client.Controllers
{
	public class ArticlePlacementController
	{
		public ArticlePlacementController()
		{
			
		}

		#region Save model methods

		/// <summary>
		/// Saves the article placement model
		/// </summary>
		/// <param name="articlePlacementModel">the model</param>
		internal static void SaveModel(ArticlePlacementModel articlePlacementModel)
		{
			Cursor.Current = Cursors.WaitCursor;

			try
			{	
				TUppdateraLagerplatsRequest req = new TUppdateraLagerplatsRequest();
				
				req.ArticleNo = articlePlacementModel.ArticleNo;
				req.StockPlace = articlePlacementModel.StockPlace;
				req.Barcode = articlePlacementModel.BarCode;

				Logistik2ClientI.theServer.UppdateraLagerplats(req);
			}
			catch (Exception ex)
			{
				// Only the message is kept; the caller gets a plain Exception without the original
				// type or stack.
				throw new Exception(ex.Message);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion
	}
}
