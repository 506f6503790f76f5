/*
 * Static helpers for a BestModel: creating it and its article or text rows, filling supplier and
 * mailing fields, keeping rows in the model's item table and sending it to the server. Replace and
 * Remove find rows by the instance's hash code, so they need the same row object that was added.
 * Setting a supplier also refetches that supplier's references, waiting for the network before
 * each server call.
 */
using System.Collections.Generic;

using Logistik2Client.Models;
using Logistik2Client.Controllers;

using Logistik2Client.Helpers;

namespace Logistik2Client.Controllers
{
	public class CreateBestController
	{
		public static BestModel CreateNewModel ()
		{
			return new BestModel ();
		}

		/// <summary>
		/// Sends the best model to Visma.
		/// </summary>
		public static TCreatedBest[] SaveToVisma (BestModel model, TCreateBestMode mode)
		{
			Logistik2ClientI.WaitForNetwork ();
			var saved = Logistik2ClientI.theServer.SkapaBest (Logistik2ClientI.setting.Accesskey, model.GetRawData (), mode);
			return saved;
		}

		/// <summary>
		/// Sets the supplier.
		/// </summary>
		public static void SetSupplier (BestModel model, TLeverantor lev)
		{
			if (model == null)
				throw new System.ArgumentNullException ("model");

			// A null supplier clears only number and name; the mailing fields keep their earlier
			// values, and the reference list ends up empty because the number is now empty.
			if (lev != null) {
				model.SupplierNumber = lev.levnr;
				model.SupplierName = lev.namn;
				model.MailingName = lev.namn;

				model.MailingAddress1 = lev.adress.adress;
				model.MailingAddress2 = lev.adress.adress2;
				model.MailingCity = lev.adress.ort;
				model.MailingZip = lev.adress.postnr;
				model.MailingCountryCode = lev.adress.landskod;
				model.MailingCountryPlainText = lev.adress.land;
			} else {
				// just clear out supplier
				model.SupplierNumber = string.Empty;
				model.SupplierName = string.Empty;
			}

			SetSupplierReferences (model);
		}

		public static BestRowModel CreateNewArticleRow (BestModel model)
		{
			var newrow = CreateNewRow (model, false);
			return newrow;
		}
		public static BestRowModel CreateNewTextRow (BestModel model)
		{
			var newrow = CreateNewRow (model, true);
			return newrow;
		}

		/// <summary>
		/// Adds the row.
		/// </summary>
		public static void AddRow (BestModel model, BestRowModel row)
		{
			CollectionHelper.AddTo<BestRowModel> (model.ItemList, row);
		}

		public static void Replace (BestModel model, BestRowModel original, BestRowModel replacement)
		{
			// Looks up rows whose HashCode column equals the original instance's hash code.
			var search = "HashCode=" + original.GetHashCode ();
			var rows = model.ItemList.Select (search);
			// When no row or several rows match, the replacement is appended as a new row and no
			// existing row changes.
			if (rows.Length != 1) {
				AddRow (model, replacement);
				return;
			}

			var row = rows [0];
			// Swaps the stored object first so the next call can refresh the row's other columns
			// from it.
			row ["instance"] = replacement;
			CollectionHelper.UpdateRowFromBaseObject<BestRowModel> (row);
		}		

		/// <summary>
		/// Remove the specified item.
		/// </summary>
		public static void Remove (BestModel model, BestRowModel item)
		{
			// Every row matching the hash is removed; any exception is swallowed, so the call
			// never throws.
			try {
				var search = "HashCode=" + item.GetHashCode ();
				var r = model.ItemList.Select (search);
				foreach (System.Data.DataRow row in r) {
					model.ItemList.Rows.Remove (row);
				}
			} catch {
			}
		}
		static void SetSupplierReferences (BestModel model)
		{
			// Cleared first so a failed or empty lookup never leaves references from an earlier
			// supplier; server errors are swallowed.
			model.SupplierReferences.Clear ();
			if (string.Empty == model.SupplierNumber)
				return;

			try {
				Logistik2ClientI.WaitForNetwork ();
				TReferens[] r = Logistik2ClientI.theServer.getSupplierReferences (Logistik2ClientI.setting.Accesskey, model.SupplierNumber);

				if (null == r)
					return;
				if (r.Length == 0)
					return;

				foreach (TReferens x in r)
					model.SupplierReferences.Add (x);

			} catch {
			}
		}
		static BestRowModel CreateNewRow (BestModel model, bool createAsTextRow)
		{
			var rawrow = new TBestRad ();
			rawrow.textrad = createAsTextRow;

			return new BestRowModel (rawrow);
		}


	}
}
