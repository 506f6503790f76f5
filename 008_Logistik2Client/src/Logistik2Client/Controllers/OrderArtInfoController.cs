using System;
using System.Windows.Forms;

using Logistik2Client.Gui.Helpers;
using Logistik2Client.Models;

namespace Logistik2Client.Controllers
{
	/// <summary>
	/// Contains utility methods for the artinfo dialog when it is working in permit_fill_out mode
	/// </summary>
	public class OrderArtInfoController
	{
		public OrderArtInfoController()
		{
			
		}

		#region Insert, Edit & Delete methods

		/// <summary>
		/// Adds the model transaction item to the data table in the artinfo model
		/// </summary>
		/// <param name="model">the artinfo model</param>
		/// <param name="item">the item value to save</param>
		public static void AddTransaction(ModelOrderArtInfo model, ModelTransaction item)
		{
			model.RowDetails.Add(item);

			// Update number of picked items 
			UpdateNumberOfPickedItems(model);
		}

		/// <summary>
		/// Replaces a item in the artinfo model with a new value
		/// </summary>
		/// <param name="model">the artinfo model</param>
		/// <param name="oldItem">the model transaction item to be replaced</param>
		/// <param name="newItem">the new model transaction item</param>
		public static void ReplaceTransaction(ModelOrderArtInfo model, ModelTransaction oldItem, ModelTransaction newItem)
		{
			if (model.RowDetails.Contains(oldItem))
			{
				// Get the index for the item
				int index = model.RowDetails.IndexOf(oldItem);

				// Insert the new item in the index position
				model.RowDetails[index] = newItem;

				// ResetItem tells bound views that the replaced position changed.
				model.RowDetails.ResetItem(index);
			}

			// Update number of picked items 
			UpdateNumberOfPickedItems(model);
		}

		/// <summary>
		/// Deletes the model transaction item from the artinfo model
		/// </summary>
		/// <param name="model">the artinfo model</param>
		/// <param name="item">the model transaction item</param>
		public static void DeleteTransaction(ModelOrderArtInfo model, ModelTransaction item)
		{
			if (model.RowDetails.Contains(item))
			{
				model.RowDetails.Remove(item);
			}

			// Update number of picked items 
			UpdateNumberOfPickedItems(model);
		}

		/// <summary>
		/// Antal is the sum over all transactions. Example: rows of 2, 3.5 and 1 give 6.5, and no
		/// rows give 0.
		/// </summary>
		private static void UpdateNumberOfPickedItems(ModelOrderArtInfo model)
		{
			double numberOfPickedItems = 0;

			foreach(ModelTransaction transaction in model.RowDetails)
			{
				numberOfPickedItems += transaction.Antal;
			}

			model.Antal = numberOfPickedItems;
		}
		#endregion

		/// <summary>
		/// Finds and returns the choosen item in the model
		/// </summary>
		/// <param name="model">the model</param>
		/// <param name="batchnr">the batchnr</param>
		/// <param name="serienr">the serienr</param>
		/// <param name="kollinr">kollinr</param>
		/// <returns>the item if it is found, otherwise null</returns>
		public static ModelTransaction FindItem(ModelOrderArtInfo model, string batchnr, string serienr, string bastfore, int kollinr)
		{
			if (model.RowDetails.Count == 0)
				return null;

			// Null batch and serial numbers are treated as empty strings, so they match
			// transactions stored with empty values. bastfore gets no such treatment and must
			// match exactly, null included.
			if (batchnr == null)
				batchnr = String.Empty;

			if (serienr == null)
				serienr = String.Empty;

			foreach (ModelTransaction transaction in model.RowDetails)
			{
				if (transaction.Batchnr == batchnr && transaction.Serienr == serienr && 
					transaction.KolliNr == kollinr && transaction.BastFore == bastfore)
					return transaction;
			}

			return null;
		}
	}
}
