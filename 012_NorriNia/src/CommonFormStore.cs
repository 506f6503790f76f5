/*
 * Keeps one static splash form that CreateSplashForm shows and FinishSplashForm disposes; calling
 * FinishSplashForm before any create, or twice, fails on the null field.
 */
using System.Windows.Forms;

namespace NorriNia
{
    public class CommonFormStore
    {
        private static FormSplash distractionForm;
        #region Properties
        public static FormSplash SplashForm
        {
            get { return distractionForm; }
        }

        #endregion

        public static void CreateSplashForm()
        {
            distractionForm = new FormSplash();
            distractionForm.ResumeLayout();
            distractionForm.Show();
            // Update paints the form immediately, so it appears even before a message loop runs.
            distractionForm.Update();
        }

        public static void FinishSplashForm()
        {
            distractionForm.Hide();
            distractionForm.Close();
            distractionForm.Dispose();
            distractionForm = null;
        }
    }

}
