/*
 * Runs the main form on an STA thread in a loop. If creating or running the form throws, the user
 * is asked whether to retry, and each retry builds a new form told it is not the first attempt.
 * The loop ends when the form closes normally or the user declines.
 */
using System;
using System.Windows.Forms;

namespace TALTENIA.AudioRecorderandiTunesController
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool done = false;
            bool firstAttempt = true;

            while (!done)
            {
                try
                {
                    // The constructor receives true only on the first pass. Run blocks until the
                    // form closes, so an exception from the constructor or the message loop lands
                    // in the catch.
                    Application.Run(new MainForm(firstAttempt));
                    done = true;
                }
                catch
                {
                    // The default button is No, so pressing Enter exits.
                    DialogResult reExecute = MessageBox.Show("Error loading main form. Do you wish to try again?", "AudioRecorderandiTunesController",
                                                             MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                             MessageBoxDefaultButton.Button2);
                    if (reExecute == DialogResult.Yes)
                    {
                        // Later forms are built with false.
                        firstAttempt = false;
                        done = false;
                    }
                    else
                    {
                        MessageBox.Show("The application will now exit!", "AudioRecorderandiTunesController", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        done = true;
                    }
                }
            }
        }
    }
}
