/*
 * Collects search text and a choice of P.O. or request number, and raises RaiseFindNextEvent with
 * them on each Find click, leaving the search itself to subscribers. After the text or search type
 * changes, the next click carries UP and later clicks carry DOWN. The button caption switches
 * between Find and Find Next to match.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    public partial class FormFindPurchaseOrder : CALDARIO.Common.ShadedForm
    {
        // Keeps track of where we are in the search.
        private FindEventArgs.DIRECTION _direction;

        public FormFindPurchaseOrder()
        {
            InitializeComponent();
        }

        private void bnFind_Click(object sender, EventArgs e)
        {
            // Any state other than the P.O. button being checked means a request-number search.
            FindEventArgs.FINDBY findBy = (rdFindByPO.Checked) ? FindEventArgs.FINDBY.PURCHASE_ORDER : FindEventArgs.FINDBY.REQUEST_NUMBER;
            // The event carries the direction stored before this click, so the switch to DOWN only
            // affects later clicks.
            OnRaiseFindNextEvent(new FindEventArgs(tbSearchString.Text, findBy, false, _direction));
            _direction = FindEventArgs.DIRECTION.DOWN;
            bnFind.Text = "&Find Next";
        }

        [Browsable(true)]
        public event EventHandler<FindEventArgs> RaiseFindNextEvent;

        protected virtual void OnRaiseFindNextEvent(FindEventArgs e)
        {
            // The local copy keeps the null check and the call on the same delegate.
            EventHandler<FindEventArgs> handler = RaiseFindNextEvent;

            // Event will be null if there are no subscribers
            if (handler != null)
            {
                // Use the () operator to raise the event.
                handler(this, e);
            }

        }

        private void rdFindByPO_CheckedChanged(object sender, EventArgs e)
        {
            // Picking either radio button fires this, because checking one unchecks the P.O.
            // button.
            _direction = FindEventArgs.DIRECTION.UP;
            bnFind.Text = "&Find";
        }

        private void tbSearchString_TextChanged(object sender, EventArgs e)
        {
            _direction = FindEventArgs.DIRECTION.UP;
            bnFind.Text = "&Find";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
