/*
 * Holds one static splash form for the whole program: CreateSplashForm builds and shows it,
 * SplashForm exposes it in the meantime, and FinishSplashForm tears it down.
 */
using Logistik2Client.Dialogs;

namespace Logistik2Client
{
    public class CommonFormStore
    {
        private static FormSplash distractionForm;
        public static FormSplash SplashForm
        {
            get
            {
                return distractionForm;
            }
        }
        public static void CreateSplashForm()
        {
            distractionForm = new FormSplash();
            distractionForm.ResumeLayout();
            distractionForm.Show();
            // Update paints the form at once rather than waiting for the message loop.
            distractionForm.Update();
        }
        public static void FinishSplashForm()
        {
            // Returns quietly when no splash exists, so a second Finish call, or one before
            // Create, does nothing.
            if (distractionForm == null)
                return;

            distractionForm.Hide();
            distractionForm.Close();
            distractionForm.Dispose();
            distractionForm = null;
        }
    }
}
