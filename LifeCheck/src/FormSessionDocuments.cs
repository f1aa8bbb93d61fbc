/*
 * Shows the documents attached to one session in a dialog titled with the session's full
 * description, with a DocumentsControl that fills the form and loads the documents owned by that
 * session, looked up by its Id.
 */
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The documents attached to a session.
    /// </summary>
    public class FormSessionDocuments : ShadedForm
    {
        public FormSessionDocuments(ChassisHistory session)
        {
            Text = "Session Documents - " + session.FullSessionDescription;
            ClientSize = new Size(520, 340);
            StartPosition = FormStartPosition.CenterParent;
            DocumentsControl documentsControl = new DocumentsControl { Dock = DockStyle.Fill };
            Controls.Add(documentsControl);
            documentsControl.LoadDocuments(Document.OWNER.session, session.Id, true);
        }
    }
}
