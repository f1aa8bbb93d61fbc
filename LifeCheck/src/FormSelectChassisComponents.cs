/*
 * Shows the event name, chassis name and session description of a chassis history as read-only
 * text, and passes that history and the preselected component ids to the embedded components
 * control to list and check. When Select is clicked, the control's selection is copied into
 * SelectedComponents before the dialog closes with OK. The constructor stores the history that
 * Load later reads, so it must not be null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALDARIO.Common;
namespace CALDARIO.LifeCheck
{
    public partial class FormSelectChassisComponents : ShadedForm
    {
        #region Fields

        private ChassisHistory _chassisHistory;
        private List<int> _selectedComponentIds;

        #endregion

        #region Properties

        public ComponentList SelectedComponents { get; private set; }

        #endregion

        #region Constructors

        public FormSelectChassisComponents(ChassisHistory chassisHistory, List<int> selectedComponentIds)
        {
            InitializeComponent();
            _chassisHistory = chassisHistory;
            _selectedComponentIds = selectedComponentIds;
        }

        #endregion

        #region Event Handlers

        private void FormSelectChassisComponents_Load(object sender, EventArgs e)
        {
            // Guarantees that a caller reading SelectedComponents after Cancel gets an empty list
            // rather than null, as long as Load has run.
            if (SelectedComponents == null)
                SelectedComponents = new ComponentList();

            tbEventName.Text = _chassisHistory.EventName;
            tbChassis.Text = _chassisHistory.Chassis.Name;
            tbSession.Text = _chassisHistory.FullSessionDescription;
            sessionComponentsControl1.DisplaySessionComponents(_chassisHistory, _selectedComponentIds);
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            // Replaces the empty list from Load; nothing is copied on Cancel.
            SelectedComponents = sessionComponentsControl1.SelectedComponents();
        }

        #endregion

    }
}
