/*
 * Fetches every profit centre from the server through Logistik2ClientI.theServer and refills one
 * shared ProfitCentreModel list with a ProfitCentreModelItem for each TProfitCentre returned. A
 * lazily created static Instance gives callers one controller and so one model, while lastcheck
 * holds the time of the last successful fetch.
 */
using System;
using Logistik2Client.Gui.Helpers;

namespace Logistik2Client.Controllers {
	public class ProfitCentreController {
		#region Internal variables
		private static ProfitCentreController instance;
		private ProfitCentreModel model;
		private DateTime? lastcheck;
		#endregion

		public ProfitCentreController() {
			this.model = new ProfitCentreModel();
			this.lastcheck = null;
		}

		#region Properties
		public static ProfitCentreController Instance {
			get {
				if (instance == null) {
					instance = new ProfitCentreController();
				}
				return instance;
			}
		}

		public ProfitCentreModel Model {
			get {
				return model;
			}
		}
		#endregion

		public void GetProfitCentres(bool force) {
			try {
				// Check if the last check was too long ago, then we'll force.
				if (!force && lastcheck.HasValue) {
					TimeSpan testspan = DateTime.Now - lastcheck.Value;
					// 1800 seconds is 30 minutes; a check made 31 minutes ago is cleared here, and
					// the fetch below sets lastcheck again.
					if (testspan.TotalSeconds > 1800) {
						lastcheck = null;
					}
				}

				TGetProfitCentresReponse response = null;
				try {
					TGetProfitCentresRequest request = new TGetProfitCentresRequest();
					// Asks for profit centres of all years instead of the current year only, with
					// TransactionDate set to DateTime.MinValue.
					request.IncludeThisYearOnly = false;
					request.TransactionDate = DateTime.MinValue;
					response = Logistik2ClientI.theServer.GetProfitCentres(request);
				} catch (Exception ex) {
					// A failed server call is rethrown with a Swedish prefix and the message
					// passed through ErrorMessageHelper.CleanMessage, and the model list is left
					// as it was.
					throw new Exception("Misslyckades att hämta resultatenheter från server\r\n" + ErrorMessageHelper.CleanMessage(ex.Message));
				}

				lastcheck = DateTime.Now;
				// The list is emptied only after the call succeeds, so a null or empty response
				// leaves the model with no profit centres.
				model.ProfitCentres.Clear();
				if (response == null || response.Items == null || response.Items.Length == 0) {
					return;
				}

				lock (model.ProfitCentres)
					foreach (TProfitCentre c in response.Items) {
						model.ProfitCentres.Add(new ProfitCentreModelItem(c));
					}
			} catch (Exception ex) {
				throw ex;
			}
		}
	}
}
