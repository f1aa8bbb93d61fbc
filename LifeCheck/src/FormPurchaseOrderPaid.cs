/*
 * Dialog that asks for the amount paid on a purchase order and starts it at the sum of all the
 * order's line values. Amount is set only when Save accepts a number that is zero or more.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Takes the amount paid against a purchase order's invoice; it starts at the order's value.
    /// </summary>
    public class FormPurchaseOrderPaid : EditDialog
    {
        private readonly TextBox tbAmount;

        public decimal Amount { get; private set; }

        public FormPurchaseOrderPaid(PurchaseOrder purchaseOrder, PurchaseOrderLine line)
        {
            Text = "Invoice Paid - " + purchaseOrder.Number;
            // The starting amount always adds up every line of the order, even when one line is
            // passed in. For example, lines of 10.50 and 4.25 give 14.75.
            decimal total = 0;
            foreach (PurchaseOrderLine orderLine in purchaseOrder.Lines)
                total += orderLine.TotalValue();
            if (line != null)
                AddField("Line :", new Label { Text = line.Description });
            tbAmount = AddField("Amount Paid :", new TextBox { Text = total.ToString("0.00") });
        }

        protected override bool Save()
        {
            // The prefill is written with "0.00" and read back with TryParse. Both use the current
            // culture, so the shown text parses back. A negative amount is rejected as well.
            if (!decimal.TryParse(tbAmount.Text, out decimal amount) || amount < 0)
                return Fail("The amount must be a number.");
            Amount = amount;
            return true;
        }
    }
}
