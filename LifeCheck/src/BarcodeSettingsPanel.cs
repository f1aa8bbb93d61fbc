/*
 * Loads the barcode settings into the panel, lets the user edit them, and writes them back through
 * GlobalSettings when the panel closes. OnPanelOpening fills the controls once via Initialise. Any
 * edit sets _settingsAreDirty, and OnPanelClosing saves only when that flag is set. The Initialise
 * button separately renumbers every component's barcode on a BackgroundWorker while a modal
 * progress window is shown, and a ManualResetEvent keeps the click handler waiting until the
 * worker's loop has finished.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class BarcodeSettingsPanel : LifeCheckMainPanel
    {
        /// <summary>
        /// Set by every edit handler and cleared once OnPanelClosing has saved, so closing an
        /// untouched panel writes nothing.
        /// </summary>
        private bool _settingsAreDirty = false;
        /// <summary>
        /// Initialise adds items to both list boxes, so running it a second time would duplicate
        /// them; this flag limits it to the first opening.
        /// </summary>
        private bool _initialising = true;

        /// <summary>
        /// Created for each renumbering run; DoWork sets it in its finally block, and the click
        /// handler waits on it.
        /// </summary>
        ManualResetEvent mre;

        public BarcodeSettingsPanel()
        {
            InitializeComponent();
        }

        public override void OnPanelClosing()
        {
            if (_settingsAreDirty)
            {
                LifeCheckSettings s = GlobalSettings.Instance.LifeCheckSettings;

                s.SetSetting(LifeCheckSettings.LifeCheckSetting.BarcodeDelimiter, tbBarcodeDelimiter.Text, false);

                // Fields are joined with a comma regardless of the delimiter setting, because
                // Initialise splits on ','. For example, the items "Part Number" and "Life Code"
                // are saved as "Part Number,Life Code".
                string strDataFields = "";

                foreach (string str in lbBarcodeFields.Items)
                {
                    strDataFields += (strDataFields == "" ? "" : ",") + str;
                }

                s.SetSetting(LifeCheckSettings.LifeCheckSetting.BarcodeFields, strDataFields, false);

                s.SetSetting(LifeCheckSettings.LifeCheckSetting.BarcodingMethodSequential, rbBarcodeSequential.Checked, false);

                if (rbBarcodeSequential.Checked)
                {
                    // Changing the start value clears BarcodingLast, so sequential numbering
                    // restarts from the new start rather than continuing from the old sequence.
                    if (tbBarcodeStart.Text != s.GetSetting(LifeCheckSettings.LifeCheckSetting.BarcodingStart, ""))
                    {
                        s.SetSetting(LifeCheckSettings.LifeCheckSetting.BarcodingLast, "", false);
                        s.SetSetting(LifeCheckSettings.LifeCheckSetting.BarcodingStart, tbBarcodeStart.Text, false);
                    }
                    // Initialise compares this setting with "Y", so the "Y"/"N" text written here
                    // is what it reads back.
                    s.SetSetting(LifeCheckSettings.LifeCheckSetting.BarcodingMethodSequential, "Y", false);
                }
                else
                {
                    s.SetSetting(LifeCheckSettings.LifeCheckSetting.BarcodingMethodSequential, "N", false);
                }


                s.UpdateSettings();

                _settingsAreDirty = false;
            }
        }

        public override void OnPanelOpening()
        {
            if (_initialising)
            {
                Initialise();

                _initialising = false;
            }
        }

        /// <summary>
        /// Assigning the text boxes and the radio button here can raise their change events, which
        /// set _settingsAreDirty.
        /// </summary>
        private void Initialise()
        {
            LifeCheckSettings s = GlobalSettings.Instance.LifeCheckSettings;

            tbBarcodeDelimiter.Text = s.GetSetting(LifeCheckSettings.LifeCheckSetting.BarcodeDelimiter, ",");

            // Every known column starts in the available list; the loop below moves the saved ones
            // into the selected list in their saved order.
            List<string> barcodeDataFields = new List<string>(Barcode.ColumnStrings);

            foreach (string str in barcodeDataFields)
            {
                lbBarcodeDataFields.Items.Add(str);
            }

            string[] barcodeFields = s.GetSetting(LifeCheckSettings.LifeCheckSetting.BarcodeFields, "Part Number,Life Code").Split(',');

            int placeHolderCount = 0;

            foreach (string str in barcodeFields)
            {
                if (str.StartsWith(Barcode.BARCODE_PlaceHolder)) placeHolderCount++;

                lbBarcodeDataFields.Items.Remove(str);

                lbBarcodeFields.Items.Add(str);
            }

            // Tops the available list up to five placeholders in total. Each of PlaceHolder1 to
            // PlaceHolder5 that is not already selected is added.
            for (int fillerIdx = 0; fillerIdx < 5; fillerIdx++)
            {
                // Example: if the saved fields include only placeholder 2, placeholders 1, 3, 4
                // and 5 are added to the available list.
                if (!lbBarcodeFields.Items.Contains(Barcode.BARCODE_PlaceHolder + (fillerIdx + 1)))
                    lbBarcodeDataFields.Items.Add(Barcode.BARCODE_PlaceHolder + (fillerIdx + 1));
            }

            tbBarcodeStart.Text = s.GetSetting(LifeCheckSettings.LifeCheckSetting.BarcodingStart, "");

            if (s.GetSetting(LifeCheckSettings.LifeCheckSetting.BarcodingMethodSequential, "N") == "Y")
                rbBarcodeSequential.Checked = true;




        }

        private void BarcodeSettings_Changed(object sender, EventArgs e)
        {
            _settingsAreDirty = true;
        }

        private void lbBarcodeDataFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            bnBarcodeFieldAdd.Enabled = lbBarcodeDataFields.SelectedIndex != -1;
        }

        private void lbBarcodeFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            bnBarcodeFieldRemove.Enabled = lbBarcodeFields.SelectedIndex != -1;
            bnBarcodeFieldUp.Enabled = (lbBarcodeFields.SelectedIndex > 0);
            // With three items, index 0 enables Down but not Up, and index 2 enables Up but not
            // Down.
            bnBarcodeFieldDown.Enabled = (lbBarcodeFields.SelectedIndex != (lbBarcodeFields.Items.Count - 1));
        }

        /// <summary>
        /// The moved item is appended to the end of the selected list, and that order is the order
        /// OnPanelClosing saves.
        /// </summary>
        private void bnBarcodeFieldAdd_Click(object sender, EventArgs e)
        {
            if (lbBarcodeDataFields.SelectedItems.Count > 0)
            {
                object o = lbBarcodeDataFields.SelectedItem;

                lbBarcodeDataFields.Items.Remove(o);

                lbBarcodeFields.Items.Add(o);

                _settingsAreDirty = true;
            }
        }

        /// <summary>
        /// A removed field goes back to the end of the available list, so it can be added again
        /// later.
        /// </summary>
        private void bnBarcodeFieldRemove_Click(object sender, EventArgs e)
        {
            if (lbBarcodeFields.SelectedItems.Count > 0)
            {
                object o = lbBarcodeFields.SelectedItem;

                lbBarcodeFields.Items.Remove(o);

                lbBarcodeDataFields.Items.Add(o);

                _settingsAreDirty = true;
            }

        }

        private void bnBarcodeInitialise_Click(object sender, EventArgs e)
        {

            // The default button is No, so pressing Enter cancels this irreversible update.
            if (MessageBox.Show("This operation will update the barcode string defined for ALL components in the database sequentially allocating a new barcode starting with the base value specified." +
                                "\n\nThis operation cannot be reveresed, are you certain that you want to continue?", "Confirm Update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;


            CALDARIO.Common.ProgressWindow pw = new ProgressWindow();

            pw.Text = "Updating component barcodes...";


            mre = new ManualResetEvent(false);


            System.ComponentModel.BackgroundWorker bw = new BackgroundWorker();


            bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerUpdate_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorkerUpdate_ProgressChanged);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerUpdate_RunWorkerCompleted);

            // The progress window is passed to the worker as its argument, and DoWork uses it as
            // the IProgressCallback. ShowDialog then blocks this handler while the worker runs.
            bw.RunWorkerAsync(pw);
            pw.ShowDialog();

            // Waits until DoWork has reached its finally block, so the handler does not return
            // while the loop may still be running.
            mre.WaitOne();
        }

        private void backgroundWorkerUpdate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            IProgressCallback pCB = e.Argument as IProgressCallback;

            // An empty result means success; RunWorkerCompleted shows an error only when this
            // holds a message.
            e.Result = "";

            try
            {
                ComponentList cl = ComponentList.GetAll(null, -1, null, 0, false, false, null, -1);

                pCB.Begin(0, cl.Count);

                string bc = tbBarcodeStart.Text;

                // Each component in list order gets the current code, and the next code is then
                // derived from it with LifeCode.GetNextLifeCode. The first component gets exactly
                // the text from the start box.
                foreach (Component c in cl)
                {
                    c.Barcode = bc;

                    c.Update();

                    pCB.Increment(1);


                    bc = LifeCode.GetNextLifeCode(bc, false);

                }

            }
            catch (Exception ex)
            {
                // The exception is reported through the result rather than rethrown, so
                // RunWorkerCompleted can show its message.
                e.Result = ex.Message;
            }

            finally
            {
                // These calls sit in finally so the progress callback is ended and the waiting
                // click handler is released even when the update throws.
                pCB.End();
                mre.Set();
            }
        }

        private void backgroundWorkerUpdate_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        private void backgroundWorkerUpdate_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            string err = e.Result as string;
            if (!string.IsNullOrEmpty(err))
                MessageBox.Show("Updating component barcodes failed: " + err, "Update Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show("All Components have had their barcode updated.", Properties.Resources.Success);
        }

        /// <summary>
        /// Both radio buttons share this handler. It keeps them opposite to each other and enables
        /// only the panel that belongs to the chosen method.
        /// </summary>
        private void rbBarcodeSequential_CheckedChanged(object sender, EventArgs e)
        {
            rbBarcodeEmbedded.Checked = !rbBarcodeSequential.Checked;
            panelBarcodeEmbedded.Enabled = rbBarcodeEmbedded.Checked;
            panelBarcodeSequential.Enabled = !panelBarcodeEmbedded.Enabled;
            _settingsAreDirty = true;
        }
    }
}
