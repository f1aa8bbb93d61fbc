/*
 * Lets a user record a new fault or edit an existing one, together with its components, history,
 * notes, documents and parent or child links. The constructors only set the starting fault,
 * chassis history and component list. FormAddFault_Load fills every combo with a placeholder at
 * index 0 and then sets selections, whose handlers cascade from event to chassis to session to
 * creation date while _initialising keeps them from discarding data. Saving runs ValidateFault,
 * then UpdateFault writes the fault, sends notifications and, on the first save only, attaches the
 * components, notes and documents gathered so far. After that first save InitialiseEditingFault
 * runs again, so later saves update the same fault, component changes are written at once, and
 * note and document changes log history entries as they happen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using System.Drawing.Imaging;
using CALDARIO.Common;
using Infragistics.Win;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Dialog for creating a fault or editing an existing one. Which constructor is used decides
	/// the mode: an existing Fault means editing, otherwise a new fault is built on save. Saving,
	/// closing, deleting, note and document changes and component changes all write straight
	/// through the Fault, FaultHistory and related objects.
	/// </summary>
	public class FormAddFault : ShadedForm
	{
		/// <summary>
		/// Null until a fault is passed in or the first save creates one. Load uses null or
		/// non-null to choose between create and edit mode.
		/// </summary>
		public Fault theFault { get; set; }

		/// <summary>
		/// Every chassis history recorded for the selected event, loaded by
		/// comboEventName_SelectionChanged. comboChassis_SelectionChanged filters it by chassis
		/// name to fill the session list, so it must be loaded before a chassis is chosen under a
		/// real event.
		/// </summary>
		private ChassisHistoryList	_chassisHistoryForEvent;
		/// <summary>
		/// Chassis history handed to a constructor, either directly or found from the components'
		/// shared last session. InitialiseNewFault uses it to preselect event, chassis and session.
		/// </summary>
		private ChassisHistory		_chassisHistory;
		/// <summary>
		/// Components shown in the associated components tree. It is replaced by the fault's
		/// component list when editing and by the picker's selection after Add, and
		/// UpdateFaultAssociatedComponents treats it as the wanted set.
		/// </summary>
		private ComponentList		_associatedComponents;
		/// <summary>
		/// History list last shown on the History tab. InitialiseHistory reloads it from theFault
		/// each time.
		/// </summary>
		private FaultHistoryList	_faultHistories;
		/// <summary>
		/// Everyone returned by Personnel.GetAll at load. _allPersonnelSelect is built from it with
		/// a placeholder first and bound to the creator combo.
		/// </summary>
		public  Personnel			_allPersonnel;
		public Personnel			_allPersonnelSelect;
		/// <summary>
		/// Set by each constructor. It is true when a chassis history was supplied, was found for
		/// all components, or is stored on the fault.
		/// </summary>
		public bool					_eventBasedFault;
		/// <summary>
		/// Children of the current fault, refilled by InitialiseLinkedFaults. Closing and deleting
		/// walk it to cascade the action. It stays empty while the fault has a parent, because
		/// children are loaded only when ParentId is 0.
		/// </summary>
		Faults						_childFaults = new Faults();
		/// <summary>
		/// Whether the form accepts edits. It starts as the user's add-fault right, is cleared for
		/// a closed fault, and is passed on to the notes and documents controls.
		/// </summary>
		private bool				_allowEditing;
		/// <summary>
		/// False while no fault has been saved from this form. UpdateFault uses it to choose
		/// between building a new Fault and updating the existing one, and sets it to true at its
		/// end.
		/// </summary>
		private bool				_editingFault;
		/// <summary>
		/// True until the end of FormAddFault_Load. Setting combo values during load fires the
		/// selection handlers, and this flag stops them clearing the passed-in components or
		/// running validation on a half-filled form.
		/// </summary>
		private bool				_initialising = true;

		#region Windows variables
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraButton	bnCancel;
		private Infragistics.Win.Misc.UltraButton	bnCreate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbFaultNumber;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tbTitle;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl		ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage	ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl	utpcGeneral;
		private ComponentTree				tvAssociatedComponents;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tbDescription;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblPrimaryAssembly;
		private System.Windows.Forms.Label label4;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboAssignedTo;
		private System.Windows.Forms.Label label2;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCreatedBy;
		private System.Windows.Forms.Label label3;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboFaultStatus;
		private System.Windows.Forms.Label label26;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboFaultPriority;
		private System.Windows.Forms.Label label12;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl	utpcHistory;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl	utpcNotes;
		private NotesControl notesControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl	utpcDocuments;
		private DocumentsControl documentsControl1;
		private System.Windows.Forms.Label label5;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEventName;
		private Infragistics.Win.Misc.UltraButton bnAddComponent;
		private Infragistics.Win.Misc.UltraButton bnDeleteComponent;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSession;
		private System.Windows.Forms.Label label10;
		private Infragistics.Win.UltraWinListView.UltraListView ultraListView1;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridHistory;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource dsHistory;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboGroups;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassis;
		private System.Windows.Forms.TextBox tbChassis;
		private System.Windows.Forms.TextBox tbSession;
		private Infragistics.Win.Misc.UltraButton bnCloseFault;
		private System.Windows.Forms.Label lblFaultClosedMsg;
		private System.Windows.Forms.TextBox tbEventName;
		private TransparentLabel transparentLabel1;
		private System.Windows.Forms.Label lblReadOnly;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteCreatedDate;
		private System.Windows.Forms.Label lblError;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.Misc.UltraButton bnAddChild;
		private Infragistics.Win.Misc.UltraButton bnClearChild;
		private Label label11;
		private Label label9;
		private Infragistics.Win.Misc.UltraButton bnClearParent;
		private Infragistics.Win.Misc.UltraButton bnSetParent;
		private System.Windows.Forms.TextBox tbParent;
		private Infragistics.Win.UltraWinListView.UltraListView ulvChildFaults;
		private Infragistics.Win.Misc.UltraButton bnViewChild;
		private Infragistics.Win.Misc.UltraButton bnViewParent;
		private Infragistics.Win.Misc.UltraButton bnCreateAndClose;
		private Infragistics.Win.Misc.UltraButton bnDeleteFault;
		private TextBox tbRootCause;
		private Label lblRootCause;
		#endregion

		/// <summary>
		/// Base constructor that every other constructor chains to, so each mode starts from the
		/// same empty state and the same edit right.
		/// </summary>
		public FormAddFault()
		{
			InitializeComponent();

			_chassisHistoryForEvent = null;
			_chassisHistory = null;
			_associatedComponents = new ComponentList();
			_faultHistories = null;
			_allPersonnel = null;
			_allPersonnelSelect = null;

			_allowEditing = GlobalSettings.Instance.LoggedInUser.CanAddFaults;
		}

		/// <summary>
		/// Event-based creation. The caller supplies the session and its components, and
		/// InitialiseNewFault later preselects event, chassis and session from that session.
		/// </summary>
		public FormAddFault( ChassisHistory chassisHistory, ComponentList components )
			: this()
		{
			_chassisHistory = chassisHistory;
			// A null component list is replaced with an empty one so later Count and iteration
			// calls need no null checks.
			_associatedComponents = components == null ? new ComponentList() : components;
			_eventBasedFault	 = true;
		}
		
		/// <summary>
		/// Creation from components alone, with the chassis history worked out from them. Example:
		/// two components whose last event sessions both have ChassisHistoryID 7 give an
		/// event-based fault for history 7, while ids 7 and 9 give a non-event fault.
		/// </summary>
		public FormAddFault( ComponentList components )
			: this()
		{
			_eventBasedFault	 = false;
			_associatedComponents = components == null ? new ComponentList() : components;

			//	See if all components come from same chassis history
			int chassisHistoryId = 0;
			// The fault counts as event-based only if every component's last event session belongs
			// to the same chassis history. A component with no history stops the scan. A mismatch
			// resets the id to 0, which leaves the fault not event-based.
			foreach( Component component in _associatedComponents )
			{
				ComponentHistory componentHistory = ComponentHistory.FindLastEventSession( component.Id );
				if( componentHistory == null ) break;
				// Only the first component that has history sets the id. If an earlier component
				// already set it and a later one has no history, the break keeps the earlier id.
				if( chassisHistoryId == 0 ) chassisHistoryId = componentHistory.ChassisHistoryID;
				else if( chassisHistoryId != componentHistory.ChassisHistoryID )
				{
					chassisHistoryId = 0;
					break;
				}	
			}
			if( chassisHistoryId != 0 )
			{
				_eventBasedFault = true;
				// The details are loaded once here and reused by InitialiseNewFault for the
				// preselection.
				_chassisHistory = ChassisHistory.GetDetails( chassisHistoryId );
			}
		}

		/// <summary>
		/// Edit mode. The fault is dereferenced at once, so it must not be null, and Load treats a
		/// non-null theFault as editing.
		/// </summary>
		public FormAddFault( Fault fault ) : this()
		{
			theFault = fault;
			// A ChassisHistoryId of 0 marks a fault that is not tied to an event session.
			_eventBasedFault = fault.ChassisHistoryId != 0;
		}

		#region Form functions

		/// <summary>
		/// Runs once when the form is shown, and the order matters. Combo sources are bound first,
		/// then the groups combo fills the assignee list, then the edit or create values are
		/// applied. Only after that are history, links, window size and read-only rules set up.
		/// </summary>
		private void FormAddFault_Load(object sender, EventArgs e)
		{
			string primaryContainerName  = GlobalSettings.Instance.PrimaryContainerName;
			// The chassis label takes the configured name for the primary container.
			lblPrimaryAssembly.Text		 = primaryContainerName;

			_editingFault		= theFault != null;
			// Delete is offered only for an existing fault and only to users with the delete
			// right.
			bnDeleteFault.Visible = _editingFault && GlobalSettings.Instance.LoggedInUser.CanDeleteFaults;

			// Get teh detail of display from defaults
			ColumnLayoutList detailsSelectedColumns = ColumnLayoutList.FromString(
					Properties.Settings.Default.DefaultShowLifeFormColumns);
			// Both layouts come from user settings. The second is written back whenever the tree's
			// columns change.
			ColumnLayoutList associatedComponentsColumns = ColumnLayoutList.FromString(
					Properties.Settings.Default.FaultAssociatedComponentsColumns);
			// General tab fields
			tvAssociatedComponents.InitializeDisplay(BasicComponentTree.DISPLAYMODE.component, detailsSelectedColumns, associatedComponentsColumns);
			tvAssociatedComponents.Title = "Associated Components";
			tvAssociatedComponents.OnTreeColumnsChanged += tvAssociatedComponents_OnTreeColumnsChanged;

			// Personnel are loaded on every form load. The copy keeps _allPersonnel free of the
			// placeholder.
			_allPersonnel = Personnel.GetAll();
			_allPersonnelSelect = new Personnel();
			_allPersonnelSelect.AddRange( _allPersonnel );
			// The placeholder at index 0 has Id 0. ValidateFault rejects index 0 for the creator,
			// so a real person must be chosen.
			_allPersonnelSelect.Insert( 0, new Person { Name = "<Select>" } );

			// Populate comboboxes
			List<string> eventList = ChassisHistoryList.EventNames();
			// Index 0 of the event list is Constants.None. The event handler treats index 0 as "no
			// event" and numbers the fault by date instead of by event.
			eventList.Insert( 0, Constants.None );
			comboEventName.DataSource = eventList;

			FaultPriorityList priorities = FaultPriorityList.GetAll();
			// Each "<Select>" placeholder at index 0 is rejected by ValidateFault (SelectedIndex
			// <= 0), so priority and status must be chosen explicitly.
			priorities.Insert( 0, new FaultPriority( "<Select>", "#FFFFFF" ) );
			comboFaultPriority.DataSource = priorities;
			comboFaultPriority.DisplayMember = "Name";
			// The Id value member lets InitialiseEditingFault select the stored priority by
			// setting Value to its id. The status and creator combos below work the same way.
			comboFaultPriority.ValueMember = "Id";

			FaultStatusList statuses = FaultStatusList.GetAll();
			statuses.Insert( 0,  new FaultStatus( "<Select>" ) );
			comboFaultStatus.DataSource = statuses;
			comboFaultStatus.DisplayMember = "Name";
			comboFaultStatus.ValueMember = "Id";

			comboCreatedBy.DataSource = _allPersonnelSelect;
			comboCreatedBy.DisplayMember = "Name";
			comboCreatedBy.ValueMember = "Id";

			Groups groups = Groups.GetAll();
			groups.Insert( 0, new Group() { Name = "<All>" } );
			comboGroups.DataSource = groups;
			// Selecting index 0 fires comboGroups_SelectionChanged, which fills comboAssignedTo.
			// That has to happen before the editing or new-fault branch sets comboAssignedTo.
			comboGroups.SelectedIndex = 0;

			// Stops a creation date later than today from being entered.
			dteCreatedDate.MaxDate = DateTime.Today;

			//	Initialise for editing or creation
			if( _editingFault )
			{
				// Fills every field from the stored fault. The event, chassis and session combos
				// are swapped for read-only text boxes, since those values can't change after
				// creation.
				InitialiseEditingFault();
				// A closed fault opens read-only. The close button becomes a re-open button, and
				// the root cause is shown.
				if( theFault.IsClosed )
				{
					_allowEditing = false;
					// "G" gives the current culture's general date with long time.
					lblFaultClosedMsg.Text = "This Fault was closed at " + theFault.ClosedOn.ToString("G");
					lblFaultClosedMsg.Visible = true;
					comboEventName.Enabled = tbTitle.Enabled = false;
					bnCloseFault.Text = "Re-Open Fault";
					bnCloseFault.Appearance.Image = Properties.Resources.add16;
					bnCloseFault.Enabled = true;
					lblRootCause.Visible = tbRootCause.Visible = true;
					tbRootCause.Text = theFault.RootCause;
				}
				
			}
			else
			{
				// A new fault shows the chassis and session combos instead of their read-only text
				// boxes.
				comboChassis.Visible = comboSession.Visible = true;
				tbChassis.Visible	 = tbSession.Visible	= false;
				// Setting index 0 fires comboEventName_SelectionChanged, which generates the fault
				// number and fills the chassis list while _initialising is still true.
				comboEventName.SelectedIndex = 0;
				// Each placeholder selection makes ValidateFault fail until the user picks real
				// values, so the save buttons stay disabled.
				comboCreatedBy.SelectedIndex = 0;
				comboAssignedTo.SelectedIndex = 0;
				comboFaultPriority.SelectedIndex = 0;
				comboFaultStatus.SelectedIndex = 0;
				// Today is the default creation date. Picking a session later replaces it with the
				// session's date.
				dteCreatedDate.DateTime = DateTime.Today;
				// Must run after the combos are bound and defaulted, because its preselections
				// replace those defaults.
				InitialiseNewFault();
				// Can't add to other tabs until fault created
				documentsControl1.Enabled = notesControl1.Enabled = false;
			}

			// Both are built late so they see the final state of theFault. For a new fault the
			// history grid is empty and every link button is disabled.
			InitialiseHistory();
			InitialiseLinkedFaults();
			
			Size windowSize			= Properties.Settings.Default.AddFault_WindowSize;
			// The saved size is applied on each load, and FormAddFault_FormClosing writes it back.
			Size = windowSize;

			// Need to have fault id before can save these
			bnCloseFault.Enabled = _editingFault || (theFault != null && theFault.IsClosed);

			//	If not superuser then no editing or close fault allowed
			if( !_allowEditing )
			{
				// The transparent label is brought in front of the General tab's controls whenever
				// editing is not allowed.
				transparentLabel1.Visible = true;
				transparentLabel1.BringToFront();
				tbTitle.Enabled = false;
				bnCreate.Enabled = bnCreateAndClose.Enabled = false;
				lblReadOnly.Visible = true;
				bnAddComponent.Enabled = bnDeleteComponent.Enabled = false;
				// A closed fault is read-only too, but a user who may add faults can still re-open it.
				bnCloseFault.Enabled &= GlobalSettings.Instance.LoggedInUser.CanAddFaults;
			}

			// Must stay last so that the handlers fired during load skip the clearing and
			// validation they do on user changes.
			_initialising = false;
		}

		/// <summary>
		/// Called by Load and by bnCreate_Click after each save, so it must be safe to run more
		/// than once on the same form.
		/// </summary>
		private void InitialiseEditingFault()
		{
			Text = "Edit Fault";
			bnCreate.Text = "Update";
			bnCreateAndClose.Text = "Update && Close";

			// The fault number is fixed once the fault is created, and tbFaultNumber is read-only
			// in the designer.
			tbFaultNumber.Text = theFault.FaultNumber;
			tbTitle.Text = theFault.Title;

			// The tree now shows the fault's stored components. UpdateFaultAssociatedComponents
			// later compares the picker's result against FaultComponents.
			_associatedComponents = theFault.FaultComponents.Components;
			RefreshAssociatedComponents();

			tbEventName.Visible = tbChassis.Visible = tbSession.Visible = true;
			comboEventName.Visible = comboChassis.Visible = comboSession.Visible = false;
			tbEventName.Text = theFault.GetEventName;
			tbChassis.Text = theFault.GetChassisName;
			tbSession.Text = theFault.GetFullSessionDescription;

			comboFaultPriority.Value = theFault.FaultPriorityId;
			comboFaultStatus.Value = theFault.FaultStatusId;
			comboCreatedBy.Value = theFault.CreatorId;
			dteCreatedDate.DateTime = theFault.CreatedOn.Date;
			// The assignee list holds only the people of the group chosen in comboGroups, which
			// Load sets to index 0. The stored assignee is looked up in that list.
			comboAssignedTo.Value = theFault.AssignedToId;
			tbDescription.Text = theFault.Description;
			
			documentsControl1.Enabled = notesControl1.Enabled = true;
			// Documents and notes are keyed by the fault Id, so they can only load once the fault
			// exists.
			documentsControl1.LoadDocuments( Document.OWNER.Faults, _editingFault ? theFault.Id : 0, _allowEditing );
			notesControl1.LoadNotes( Note.OWNER.Faults, _editingFault ? theFault.Id : 0, _allowEditing );

			// bnCreate_Click calls this method again after each save, so the handlers are taken off
			// before they are added, leaving each subscribed once.
			notesControl1.OnNoteAdded		-= NotesControl1_OnNoteAdded;
			notesControl1.OnNoteDeleted		-= NotesControl1_OnNoteDeleted;
			notesControl1.OnNoteModified	-= NotesControl1_OnNoteModified;
			documentsControl1.OnDocumentAdded	-= DocumentsControl1_OnDocumentAdded;
			documentsControl1.OnDocumentDeleted -= DocumentsControl1_OnDocumentDeleted;

			notesControl1.OnNoteAdded		+= NotesControl1_OnNoteAdded;
			notesControl1.OnNoteDeleted		+= NotesControl1_OnNoteDeleted;
			notesControl1.OnNoteModified	+= NotesControl1_OnNoteModified;

			documentsControl1.OnDocumentAdded	+= DocumentsControl1_OnDocumentAdded;
			documentsControl1.OnDocumentDeleted += DocumentsControl1_OnDocumentDeleted;

		}

		/// <summary>
		/// Each note or document change writes its own history entry and rebuilds the History tab.
		/// Returning true lets the control go ahead with the change.
		/// </summary>
		private bool NotesControl1_OnNoteAdded( Note note )
		{
			// theFault.Id is available here because these handlers are attached only in
			// InitialiseEditingFault, after the fault exists.
			var faultHistory = new FaultHistory( theFault.Id, FaultHistory.FaultHistoryAction.Updated, "Fault Updated, a new note was added" );
			faultHistory.Add();
			InitialiseHistory();
			return true;
		}
		private bool NotesControl1_OnNoteModified( Note note )
		{
			var faultHistory = new FaultHistory( theFault.Id, FaultHistory.FaultHistoryAction.Updated, "Fault Updated, the text of a note was modified" );
			faultHistory.Add();
			InitialiseHistory();
			return true;
		}
		private bool NotesControl1_OnNoteDeleted( Note note )
		{
			var faultHistory = new FaultHistory( theFault.Id, FaultHistory.FaultHistoryAction.Updated, "Fault Updated, a note was deleted" );
			faultHistory.Add();
			InitialiseHistory();
			return true;
		}
		private bool DocumentsControl1_OnDocumentAdded( Document document )
		{
			var faultHistory = new FaultHistory( theFault.Id, FaultHistory.FaultHistoryAction.Updated, "Fault Updated, a document was added" );
			faultHistory.Add();
			InitialiseHistory();
			return true;
		}
		private bool DocumentsControl1_OnDocumentDeleted( Document document )
		{
			var faultHistory = new FaultHistory( theFault.Id, FaultHistory.FaultHistoryAction.Updated, "Fault Updated, a document was deleted" );
			faultHistory.Add();
			InitialiseHistory();
			return true;
		}

		/// <summary>
		/// Create-mode counterpart to InitialiseEditingFault, called once from Load after the
		/// combos are defaulted.
		/// </summary>
		private void InitialiseNewFault()
		{
			// Preselects event, chassis and session from the chassis history given to the
			// constructor. Any name not found in its combo is left unselected.
			if( _chassisHistory != null )
			{
				// Event name
				int index = comboEventName.FindStringExact( _chassisHistory.EventName );
				// This selection fires comboEventName_SelectionChanged, which rebinds
				// comboChassis, so the chassis has to be looked up afterwards.
				if( index != -1 ) comboEventName.SelectedIndex = index;

				// Chassis
				if( _chassisHistory.ChassisId != 0 && _chassisHistory.Chassis != null )
				{
					// Selecting the chassis fires comboChassis_SelectionChanged, which fills
					// comboSession, so the session lookup must come after it.
					index = comboChassis.FindStringExact( _chassisHistory.Chassis.Name );
					if( index != -1 ) comboChassis.SelectedIndex = index;
				}

				// Session
				index = comboSession.FindStringExact( _chassisHistory.FullSessionDescription );
				if( index != -1 ) comboSession.SelectedIndex = index;
			}

			// Shows whatever components the constructor supplied. An empty list clears the tree.
			RefreshAssociatedComponents();
		}

		private bool tvAssociatedComponents_OnTreeColumnsChanged( ColumnLayoutList columns )
		{
			// Column changes are saved to settings at once rather than when the form closes.
			Properties.Settings.Default.FaultAssociatedComponentsColumns = columns.ToString();
			Properties.Settings.Default.Save();

			return true;
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Reacts to the event choice by renumbering the fault and rebinding the chassis list.
		/// Selecting chassis index 0 then cascades to the session combo.
		/// </summary>
		private void comboEventName_SelectionChanged(object sender, EventArgs e)
		{
			// Index 0 means no event. The number is then the configured prefix (default "F") plus
			// today's date as yyyyMMdd plus a 3-digit sequence. If 3 faults already carry today's
			// prefix, the suffix is "_004".
			if( comboEventName.SelectedIndex == 0 )
			{
				string faultStart = GlobalSettings.Instance.LifeCheckSettings.GetSetting( LifeCheckSettings.LifeCheckSetting.NonEventFaultPrefix, "F" );
				faultStart += DateTime.Today.ToString( "yyyyMMdd" );
				// The faults found for the day's prefix are counted to give the next sequence
				// number.
				Faults faults = Faults.FindAll( faultStart );
				tbFaultNumber.Text = faultStart + "_" + (faults.Count + 1).ToString( "D3" );
				// With no event, every chassis in the configured date range is offered, with a
				// "<Select>" entry of Id 0 first.
				LocationList chassis = LocationList.GetChassis( Properties.Settings.Default.ChassisStartDate, Properties.Settings.Default.ChassisBeforeDate.StringToDate() );
				chassis.Insert( 0, new Location( 0, "<Select>" ) );
				// Rebinding replaces any chassis list left from an earlier event selection.
				comboChassis.DataSource = chassis;
				comboChassis.DisplayMember = "Name";
				comboChassis.SelectedIndex = 0;
				bnAddComponent.Enabled = false;			// Cannot add associated components without event
				return;
			}

			// The event is looked up by its display text, because the event list holds plain
			// strings.
			string eventName = comboEventName.SelectedItem.DisplayText;
			EventName evt = EventName.GetDetails( eventName );
			if( evt == null )
			{
				// Answering No returns before the fault number and chassis list are updated,
				// leaving the values from the earlier selection.
				if( MessageBox.Show( "The selected event name has not been found in the database list and as such faults cannot be recorded for it yet.\n\nWould you like to add it to the database now?",
									"No Event", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No ) return;
				evt = new EventName( eventName );
				// The new event is stored before it is used, so faults can be numbered and found
				// under it.
				evt.Add();
			}

			// Every filter except the event is null, so the count covers all faults this call
			// returns for the event.
			Faults faultsForChassis = Faults.GetAll( evt, (Location)null, (string)null, (string)null, (FaultPriority)null, (FaultStatus)null, (Person)null, (Person)null, (DateTime?)null, (DateTime?)null, true );
			// Event faults are numbered by event name plus a 3-digit count. An event with 12
			// existing faults gives "EventName_013".
			tbFaultNumber.Text = eventName + "_" + (faultsForChassis.Count + 1).ToString( "D3" );
			// Kept in a field so comboChassis_SelectionChanged can filter sessions without another
			// lookup.
			_chassisHistoryForEvent = ChassisHistoryList.GetAllForEventName( evt.Name );
			LocationList chassisList = _chassisHistoryForEvent.GetChassis();
			comboChassis.DataSource = chassisList;
			comboChassis.DisplayMember = "Name";
			// Selecting index 0 fires comboChassis_SelectionChanged for the first chassis in the
			// new list.
			comboChassis.SelectedIndex = 0;

			// A user changing the event invalidates components taken from the old session, so they
			// are dropped. During load the constructor's components are kept.
			if( !_initialising )
			{
				_associatedComponents.Clear();
				RefreshAssociatedComponents();
				OkValid();
			}

			bnAddComponent.Enabled = true;			// Can add associated components with event
		}

		/// <summary>
		/// Rebuilds the session list for the chosen chassis, or shows "n/a" in a text box instead
		/// of the session combo when no chassis is chosen.
		/// </summary>
		private void comboChassis_SelectionChanged( object sender, EventArgs e )
		{
			// Each ListObject here is a Location, since both chassis lists bound to this combo are
			// LocationLists.
			Location chassis = (Location)comboChassis.SelectedItem.ListObject;
			// Id 0 is the "<Select>" placeholder. No session applies, so the session combo is
			// hidden and "n/a" is shown.
			if( chassis.Id == 0 )
			{
				// With no session selected, UpdateFault finds none and takes the chassis from
				// comboChassis instead.
				comboSession.SelectedIndex = -1;
				comboSession.Visible = false;
				tbSession.Visible = true;
				tbSession.Text = "n/a";
			}
			else
			{
				comboSession.Visible = true;
				tbSession.Visible = false;

				List<ChassisHistory> chassisHistoryEvents;
				// Index 0 of comboEventName is the first entry inserted at load. With no event,
				// sessions come from the chassis's history over the last year.
				if( comboEventName.SelectedIndex == 0 )			// "<All>" was selected
				{
					chassisHistoryEvents = ChassisHistoryList.GetChassisHistory( chassis, DateTime.Today.AddYears(-1), DateTime.Today, false );
					// The placeholder keeps its default Id, which comboSession_SelectionChanged
					// and UpdateFault read as no session.
					chassisHistoryEvents.Insert( 0, new ChassisHistory { SessionName = "<Select>" } );
				}
				else
				{
					// With an event chosen, sessions are limited to that event's chassis histories
					// on this chassis.
					chassisHistoryEvents = _chassisHistoryForEvent.FindAll(ch => ch.Chassis.Name == chassis.Name);
				}

				comboSession.DataSource = chassisHistoryEvents;
				comboSession.DisplayMember = "FullSessionDescription";
				// An empty list leaves nothing to select. ValidateFault then blocks saving an
				// event fault while no session is selected.
				if( chassisHistoryEvents.Count > 0 ) comboSession.SelectedIndex = 0;
			}

			// During load, validation waits for the user's first change.
			if( !_initialising ) OkValid();
		}

		/// <summary>
		/// Acts only on user changes. During load the creation date stays as Load or
		/// InitialiseNewFault set it.
		/// </summary>
		private void comboSession_SelectionChanged( object sender, EventArgs e )
		{
			if( !_initialising )
			{
				// SelectedItem can be null here, so it is checked before casting.
				if( comboSession.SelectedItem != null)		//	can happen if session 1st created for new fault
				{
					ChassisHistory item = (ChassisHistory)comboSession.SelectedItem.ListObject;
					// Picking a real session copies its date into the creation date. The
					// placeholder has Id 0 and leaves the date alone.
					if( item.Id != 0 ) dteCreatedDate.DateTime = item.Date;
				}
				// Rechecks the rule that a real event needs a session.
				OkValid();
			}
		}

		/// <summary>
		/// Any group change, including index 0 at load, rebuilds the assignee list and resets it to
		/// "&lt;Unassigned&gt;", dropping the earlier choice. ValidateFault never checks the
		/// assignee, so that entry can be saved.
		/// </summary>
		private void comboGroups_SelectionChanged( object sender, EventArgs e )
		{
			Personnel people = Personnel.InGroup( (Group)comboGroups.SelectedItem.ListObject );
			people.Insert( 0, new Person() { Name = "<Unassigned>" } );
			comboAssignedTo.DataSource = people;
			comboAssignedTo.DisplayMember = "Name";
			comboAssignedTo.ValueMember = "Id";
			comboAssignedTo.SelectedIndex = 0;
		}

		/// <summary>
		/// Wired in the designer to the priority, status and creator combos, so a change in any of
		/// them rechecks the form.
		/// </summary>
		private void comboFaultProperty_SelectionChanged( object sender, EventArgs e )
		{
			OkValid();
		}

		#endregion

		#region Button clicks

		/// <summary>
		/// ValidateFault also shows or hides lblError with the first failing message, so calling
		/// this keeps the label current as well.
		/// </summary>
		private void OkValid()
		{
			string msg;
			// Both save buttons follow validation, so a form that has never validated keeps them
			// disabled, as they are in the designer.
			bnCreate.Enabled = bnCreateAndClose.Enabled = ValidateFault( out msg );
		}

		/// <summary>
		/// Saving writes the fault and sends notifications. The column layout is copied into
		/// settings but only persisted when FormClosing calls Save.
		/// </summary>
		private bool SaveChanges()
		{
			// Used by both save buttons and by closing a fault. A false result means nothing was
			// written.
			string error;
			if( !ValidateFault( out error ) )
			{
				MessageBox.Show( error, "Error" );
				return false;
			}

			UpdateFault();
			SaveLayout();
			return true;
		}

		/// <summary>
		/// Only copies the layout into settings. FormAddFault_FormClosing performs the Save.
		/// </summary>
		private void SaveLayout()
		{
			ColumnLayoutList associatedComponentsColumns = tvAssociatedComponents.GetLayout();
			Properties.Settings.Default.FaultAssociatedComponentsColumns = associatedComponentsColumns.ToString();
		}

		/// <summary>
		/// Creation and update share this path. After it runs, _editingFault is true, so a second
		/// save updates the same fault instead of creating another.
		/// </summary>
		private void UpdateFault()
		{
			// Builds the Fault object only on the first save. Later saves reuse theFault.
			if( !_editingFault )
			{
				ChassisHistory chassisHistory = null;
				if( comboSession.SelectedItem != null )
				{
					chassisHistory = (ChassisHistory)comboSession.SelectedItem.ListObject;
					// The session placeholder has Id 0 and is treated as no session.
					if( chassisHistory.Id == 0 ) chassisHistory = null;
				}
				// The creator is passed here and is set again through SetCreatedBy below.
				theFault = new Fault( tbFaultNumber.Text,
										(Person)comboCreatedBy.SelectedItem.ListObject,
										dteCreatedDate.DateTime, chassisHistory );
				// Without a session, the chassis comes from the chassis combo. Chassis details are
				// copied onto the fault as it is created.
				Location chassis = chassisHistory == null ?
					(Location)comboChassis.SelectedItem.ListObject : chassisHistory.Chassis;
				// The chassis placeholder has Id 0, so choosing no chassis stores no chassis
				// fields.
				if( chassis != null && chassis.Id != 0 )
				{
					theFault.ChassisId = chassis.Id;
					// The chassis details are copied as they stand when the fault is created. This
					// branch runs only once, so later saves do not refresh them.
					ChassisDetails cd = chassis.ChassisDetails;
					theFault.ChassisAttribute1 = cd.Attribute1;
					theFault.ChassisAttribute2 = cd.Attribute2;
					theFault.ChassisAttribute3 = cd.Attribute3;
					theFault.ChassisAttribute4 = cd.Attribute4;
					// A team or chassis type id of 0 means none and is stored as an empty string.
					theFault.ChassisAttribute5 = cd.TeamId == 0 ? "" : cd.GetTeam.Name;
					theFault.ChassisAttribute6 = cd.ChassisTypeId == 0 ? "" : cd.GetChassisType.Name;
				}
			}

			// Reassignment is compared with the stored value, so the Reassigned notification goes
			// out only when the assignee actually changes.
			if( _editingFault && theFault.AssignedToId != (int)((Person)comboAssignedTo.SelectedItem.ListObject).Id )
			{
				// Reassigning has to be done through the fault "method"
				theFault.SetAssignedTo( comboAssignedTo.SelectedItem.ListObject as Person );

				// Looked up on each save. A null result means no notification of that type is set
				// up, and nothing is sent.
				Notification notification = Notification.GetOfType( Notification.NotificationType.Reassigned );
				if( notification != null )
				{
					// WaitCursor shows the busy cursor only while the notification is sent.
					using( WaitCursor wait = new WaitCursor() )
					{
						notification.SendNotification( theFault );
					}
				}
			}

			// If not editing then assigned to and created by need to be set through methods
			if( !_editingFault )
			{
				// For a new fault both people are set every time. The Reassigned notification
				// above applies only when editing.
				theFault.SetCreatedBy( comboCreatedBy.SelectedItem.ListObject as Person );
				theFault.SetAssignedTo( comboAssignedTo.SelectedItem.ListObject as Person );
			}

			// These fields are copied on every save, whether creating or updating.
			theFault.FaultPriorityId= ((FaultPriority)comboFaultPriority.SelectedItem.ListObject).Id;
			theFault.FaultStatusId	= ((FaultStatus)comboFaultStatus.SelectedItem.ListObject).Id;
			theFault.Description	= tbDescription.Text;
			theFault.Title			= tbTitle.Text;
			// Only the date part is kept, matching how Load and comboSession_SelectionChanged set
			// the editor.
			theFault.CreatedOn		= dteCreatedDate.DateTime.Date;

			// Add must come before the components, notes and documents below, because they are
			// linked by theFault.Id.
			theFault.Add();

			// _editingFault is still false here on the first save, so that save sends NewFault and
			// every later one sends FaultUpdated.
			Notification _notification;
			_notification = Notification.GetOfType( _editingFault ? Notification.NotificationType.FaultUpdated : Notification.NotificationType.NewFault );
			if( _notification != null )
			{
				using( WaitCursor wait = new WaitCursor() )
				{
					_notification.SendNotification( theFault );
				}
			}

			// For a new fault, components, notes and documents collected before the save are
			// attached now. For an existing fault they were already written as they changed.
			if( !_editingFault )
			{
				//	Add associated components
				foreach( UltraTreeNode node in tvAssociatedComponents.Nodes )
				{
					// Each node's Tag holds the Component it shows. The tree, not
					// _associatedComponents, decides what is attached, so nodes removed by Delete
					// are left out.
					Component component = (Component)node.Tag;
					theFault.AddComponent( component );
				}
				//	Add notes
				foreach( Note note in notesControl1.Notes )
				{
					// Each note is given the new fault's Id before it is stored. Documents below
					// are handled the same way.
					note.ParentId = theFault.Id;
					note.Add(true, false);
				}
				//	Add documents
				foreach( Document document in documentsControl1.Documents )
				{
					document.ParentId = theFault.Id;
					document.Add();
				}
			}
			// From here on the form is in edit mode, even if the caller only pressed Create.
			_editingFault = true;
		}

		/// <summary>
		/// Returns false with a message for the first missing field. It also shows or hides
		/// lblError, so every caller updates the error label.
		/// </summary>
		private bool ValidateFault( out string error )
		{
			error = "";
			// The first failing check sets the message. The event check below can still overwrite
			// it.
			if( String.IsNullOrEmpty( tbTitle.Text ) ) error = "Please specify a Title for this fault";
			else if( comboCreatedBy.SelectedIndex == 0 ) error = "Please specify the creator of this fault";
			else if( comboFaultPriority.SelectedIndex <= 0 ) error = "Please specify a Priority for this fault";
			else if( comboFaultStatus.SelectedIndex <= 0 ) error = "Please specify a Status for this fault";
			else if( String.IsNullOrEmpty( tbTitle.Text ) ) error = "Please specify a Title for this fault";
			// A new fault needs an event selection. A chosen real event (index > 0) also needs a
			// session.
			if( !_editingFault && comboEventName.SelectedIndex == -1 ||
				comboEventName.SelectedIndex > 0 && comboSession.SelectedIndex == -1) error = "Please specify an Event Name and Session for this fault";

			// Because && binds tighter than ||, the event rule reads as a new fault with no event,
			// or a real event with no session. Example: a new fault with the event at index 3 and
			// the session at -1 fails with the event message even when the title is filled.
			if( error != "" )
			{
				lblError.Text = error;
				lblError.Visible = true;
				return false;
			}
			lblError.Visible = false;
			return true;
		}

		/// <summary>
		/// Makes FaultComponents match _associatedComponents in two passes: it drops what is no
		/// longer wanted, then adds what is missing. With no saved fault it returns at once, and
		/// the choice stays in the tree until UpdateFault attaches it.
		/// </summary>
		private void UpdateFaultAssociatedComponents()
		{
			if( theFault == null ) return;

			//	Rewrite the fault components
			for( int faultIdx = 0; faultIdx < theFault.FaultComponents.Count; )
			{
				// The loop relies on RemoveComponent taking the entry out of FaultComponents, so
				// the next entry shifts into the same index. Example: stored A, B and C with only
				// B wanted removes A at 0, keeps B at 0, then removes C at 1.
				FaultComponent faultComponent = theFault.FaultComponents[faultIdx];

				//	See if component on fault is no longer in associated flag
				if( _associatedComponents.Find( faultComponent.ComponentId ) == null )
				{
					theFault.RemoveComponent( faultComponent );
				}
				else faultIdx++;
			}

			//	Find components that are in selected list but not on fault
			foreach( Component component in _associatedComponents )
			{
				if( theFault.FaultComponents.FindComponent(component.Id) == null )
				{
					// Each new link is stored at once and added to the in-memory collection, so
					// later lookups see it.
					var faultComponent = new FaultComponent( theFault.Id, component.Id );
					faultComponent.Add();
					theFault.FaultComponents.Add( faultComponent );
				}
			}
		}

		/// <summary>
		/// Rebuilds the tree from _associatedComponents.
		/// </summary>
		private void RefreshAssociatedComponents()
		{
			// An empty list only clears the tree, so no node of a dropped component remains.
			if( _associatedComponents == null || _associatedComponents.Count == 0 )
			{
				tvAssociatedComponents.Nodes.Clear();
				return;
			}

			// BeginUpdate and EndUpdate hold back redrawing while the nodes are cleared and
			// rebuilt.
			tvAssociatedComponents.BeginUpdate();
			tvAssociatedComponents.Nodes.Clear();
			tvAssociatedComponents.RefreshTree( _associatedComponents, true, null );
			tvAssociatedComponents.EndUpdate();
		}

		/// <summary>
		/// Opens the component picker for the fault's session and applies the result.
		/// </summary>
		private void bnAddAssociatedComponent_Click(object sender, EventArgs e)
		{
			if( !_editingFault )
			{
				// A new fault can only take components once a session is chosen, because the
				// picker lists that session's components.
				if( comboSession.SelectedItem == null || comboSession.SelectedItem.ListObject == null ) return;
			}

			ChassisHistory chassisHistory;
			List<int> componentsMustHave;
			if( _editingFault )
			{
				// An edited fault uses its stored chassis history, which is null for a fault
				// without an event.
				chassisHistory = theFault.ChassisHistory;
				// For an existing fault, its current components are passed to the picker.
				componentsMustHave = theFault.FaultComponents.GetComponentIds();
			}
			else
			{
				chassisHistory = (ChassisHistory)comboSession.SelectedItem.ListObject;
				componentsMustHave = null;
			}

			// Faults without a chassis history have no session to pick components from.
			if( chassisHistory == null )
			{
				MessageBox.Show( "Additional Components cannot be associated with a non-event based fault", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop );
				return;
			}

			// The picker gets the session and, when editing, the ids already on the fault.
			FormSelectChassisComponents form = new FormSelectChassisComponents( chassisHistory, componentsMustHave );
			if( form.ShowDialog() == DialogResult.OK )
			{
				// The picker's selection replaces the whole list. For a saved fault, components
				// left out are then removed by UpdateFaultAssociatedComponents.
				_associatedComponents = form.SelectedComponents;
				UpdateFaultAssociatedComponents();
				RefreshAssociatedComponents();
				InitialiseHistory();
			}
		}

		/// <summary>
		/// Removes the selected components from the tree and, for a saved fault, from its stored
		/// components. For a new fault _associatedComponents keeps them, but UpdateFault reads the
		/// tree, so they are not attached.
		/// </summary>
		private void bnDeleteAssociatedComponents_Click(object sender, EventArgs e)
		{
			// Always takes index 0, because node.Remove also drops the node from SelectedNodes.
			// The loop ends when the selection is empty.
			while( tvAssociatedComponents.SelectedNodes.Count > 0 )
			{
				UltraTreeNode node = tvAssociatedComponents.SelectedNodes[0];
				Component component = (Component)node.Tag;

				//	Remove component from associated list; a new fault has none saved yet
				FaultComponent faultComponent = theFault?.FaultComponents.FindComponent(component.Id);
				if( faultComponent != null ) theFault.RemoveComponent( faultComponent );
				node.Remove();
			}
			InitialiseHistory();
		}

		#endregion
		#region History stuff

		/// <summary>
		/// Rebuilt from the fault every time. With no fault yet the grid is simply emptied.
		/// </summary>
		private void InitialiseHistory()
		{
			dsHistory.Rows.Clear();
			_faultHistories = theFault == null ? new FaultHistoryList() : theFault.FaultHistories;
			foreach( FaultHistory faultHistory in _faultHistories )
			{
				Infragistics.Win.UltraWinDataSource.UltraDataRow row = dsHistory.Rows.Add();
				// Column keys must match the dsHistory columns defined in InitializeComponent. The
				// Department column carries the CreatedBy value.
				row["Date"] = faultHistory.ActionDate;
				row["Department"] = faultHistory.CreatedBy;
				row["Action"] = faultHistory.FaultHistoryActionString;
				row[Constants.DescriptionColumn] = faultHistory.Description;
			}
		}
		#endregion

		#region Text changed
		/// <summary>
		/// Every keystroke in the title revalidates, which enables the save buttons once the title
		/// and the other required fields are set.
		/// </summary>
		private void tbTitle_TextChanged(object sender, EventArgs e)
		{
			OkValid();
		}
		#endregion

		#region Closing stuff
		/// <summary>
		/// The Save call also persists the component column layout that SaveLayout copied into
		/// settings.
		/// </summary>
		private void FormAddFault_FormClosing(object sender, FormClosingEventArgs e)
		{
			// When maximised or minimised, RestoreBounds gives the normal size, so a maximised
			// size is never saved as the default.
			if( WindowState == FormWindowState.Normal )
				Properties.Settings.Default.AddFault_WindowSize = Size;
			else Properties.Settings.Default.AddFault_WindowSize = RestoreBounds.Size;

			Properties.Settings.Default.Save();
		}
		#endregion

		/// <summary>
		/// Setting DialogResult is what keeps the modal form open or ends it in each branch.
		/// </summary>
		private void bnCloseFault_Click(object sender, EventArgs e)
		{
			// Re-opening keeps the form open for further edits; closing closes it with OK.
			if( theFault.IsClosed )
			{
				// Re-opening re-enables the controls that Load locked for a closed fault.
				theFault.Close( false, "" );
				lblFaultClosedMsg.Visible = false;
				lblReadOnly.Visible = transparentLabel1.Visible = false;
				bnCreate.Enabled = bnCreateAndClose.Enabled = true;
				utpcGeneral.Enabled = utpcNotes.Enabled = utpcDocuments.Enabled = true;
				comboEventName.Enabled = tbTitle.Enabled = true;
				bnCloseFault.Text = "Close Fault";
				bnCloseFault.Appearance.Image = Properties.Resources.delete16;
				DialogResult = DialogResult.None;
			}
			else
			{
				//	Confirm close fault and root cause
				if( _childFaults.Count > 0 )
					if( MessageBox.Show( "This Fault has Child Faults which must also be closed.  Do you want to proceed?",
							"Close child faults", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.No )
					{
						// Declining still sets OK, so the dialog closes without closing any fault.
						DialogResult = DialogResult.OK;
						return;
					}

				// The root cause is typed into a multi-line prompt. Cancelling the prompt reaches
				// the OK result at the end, which closes the dialog without closing the fault.
				FormSingleInput form = new FormSingleInput( "Confirm Close Fault", "Root Cause : " );
				form.Multiline = true;
				
				if( form.ShowDialog() == DialogResult.OK )
				{
					// Pending edits are saved before closing. A validation failure abandons the
					// close.
					if( !SaveChanges() )
					{
						DialogResult = DialogResult.OK;
						return;
					}

					// The same root cause is recorded on the fault and on every child in
					// _childFaults.
					CloseFault( theFault, form.InputValue );

					// If there are child faults which are still open then list these as well
					foreach( Fault fault in _childFaults ) CloseFault( fault, form.InputValue );
				}
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Closes one fault and shows its root cause on this form. A CloseFault notification is
		/// sent for that fault if one is set up.
		/// </summary>
		private void CloseFault( Fault fault, string rootCause )
		{
			fault.Close( true, rootCause );
			tbRootCause.Text = rootCause;
			Notification notification = Notification.GetOfType( Notification.NotificationType.CloseFault );
			if( notification != null ) notification.SendNotification( fault );
		}
		#region Linked Faults

		/// <summary>
		/// Rebuilds the Linked Faults tab from theFault and enables only the side that fits. A
		/// fault with children keeps its parent controls off, and a fault with a parent keeps its
		/// child controls off, so links stay one level deep through this form.
		/// </summary>
		private void InitialiseLinkedFaults()
		{
			_childFaults = new Faults();

			// Links need a saved fault Id, so every link button stays disabled for an unsaved
			// fault.
			if( theFault == null || theFault.Id == 0 )
			{
				bnSetParent.Enabled = bnClearParent.Enabled = bnViewParent.Enabled = false;
				bnAddChild.Enabled = bnClearChild.Enabled = bnViewChild.Enabled = false;
			}
			else
			{
				//	Initialise parent fault stuff
				if( theFault.ParentId != 0 )
				{
					// A parent that can't be found leaves the text unchanged and the Tag null, so
					// View does nothing.
					Fault parent = Fault.GetDetails( theFault.ParentId );
					if( parent != null )
					{
						tbParent.Text = parent.FaultNumber + " - " + parent.Title;
					}
					tbParent.Tag = parent;
				}
				else
				{
					tbParent.Tag = null;
					// Children are loaded only for a fault without a parent.
					PopulateChildFaults();
				}

				//	Initialise child fault stuff
				if( _childFaults != null && _childFaults.Count > 0 )
				{
					tbParent.Enabled =	bnSetParent.Enabled = bnViewParent.Enabled = bnClearParent.Enabled = false;
					ulvChildFaults.Enabled = bnAddChild.Enabled = bnClearChild.Enabled = bnViewChild.Enabled = true;
				}
				else
				{
					// With no parent and no children, both sides are enabled.
					if( tbParent.Text != "" )
					{
						tbParent.Enabled = bnSetParent.Enabled = bnViewParent.Enabled = bnClearParent.Enabled = true;
						ulvChildFaults.Enabled = bnAddChild.Enabled = bnClearChild.Enabled = bnViewChild.Enabled = false;
					}
					else
					{
						tbParent.Enabled = bnSetParent.Enabled = bnViewParent.Enabled = bnClearParent.Enabled = true;
						ulvChildFaults.Enabled = bnAddChild.Enabled = bnClearChild.Enabled = bnViewChild.Enabled = true;
					}
				}
			}
		}

		/// <summary>
		/// FormSelectFault gets this fault and its event name to choose from.
		/// </summary>
		private void bnSetParent_Click(object sender, EventArgs e)
		{
			string eventName = tbEventName.Text;
			FormSelectFault form = new FormSelectFault( theFault, eventName );
			if( form.ShowDialog() != DialogResult.OK ) return;

			Fault selectedFault = form.SelectedFault;
			// Only ParentId changes here. It is written to the database by the fault's next save.
			theFault.ParentId = selectedFault.Id;
			tbParent.Text = selectedFault.FaultNumber + " - " + selectedFault.Title;
			tbParent.Tag = selectedFault;

			InitialiseLinkedFaults();
		}

		/// <summary>
		/// Like setting a parent, clearing only changes ParentId in memory until the next save.
		/// InitialiseLinkedFaults then drops the Tag.
		/// </summary>
		private void bnClearParent_Click(object sender, EventArgs e)
		{
			theFault.ParentId = 0;
			tbParent.Text = "";
			InitialiseLinkedFaults();
		}

		/// <summary>
		/// Opens a separate modal form on the parent. Nothing on this form is refreshed when it
		/// closes.
		/// </summary>
		private void bnViewParent_Click( object sender, EventArgs e )
		{
			if( tbParent.Tag == null ) return;
			FormAddFault form = new FormAddFault( (Fault)tbParent.Tag );
			form.ShowDialog();
		}

		private void bnAddChild_Click( object sender, EventArgs e )
		{
			string eventName = tbEventName.Text;
			FormSelectFault form = new FormSelectFault( theFault, eventName );
			if( form.ShowDialog() != DialogResult.OK ) return;

			Fault newFault = form.SelectedFault;
			// Unlike setting a parent, the child is written at once through Update.
			newFault.ParentId = theFault.Id;
			newFault.Update();

			InitialiseLinkedFaults();
		}

		/// <summary>
		/// The list allows only a single selection, so the first selected item is the chosen one.
		/// </summary>
		private void bnViewChild_Click(object sender, EventArgs e)
		{
			if( ulvChildFaults.SelectedItems.Count == 0 ) return;
			Fault fault = (Fault)ulvChildFaults.SelectedItems[0].Tag;
			FormAddFault form = new FormAddFault( fault );
			form.ShowDialog();
		}

		/// <summary>
		/// Unlinks the selected child at once through Update and reloads the list.
		/// </summary>
		private void bnClearChild_Click( object sender, EventArgs e )
		{
			if( ulvChildFaults.SelectedItems.Count == 0 ) return;
			Fault fault = (Fault)ulvChildFaults.SelectedItems[0].Tag;
			fault.ParentId = 0;
			fault.Update();
			InitialiseLinkedFaults();
		}

		/// <summary>
		/// Each list item's Tag holds its Fault, which View and Delete read back.
		/// </summary>
		private void PopulateChildFaults()
		{
			ulvChildFaults.Items.Clear();
			_childFaults = theFault.ChildFaults();
			foreach( Fault fault in _childFaults )
			{
				var item = new Infragistics.Win.UltraWinListView.UltraListViewItem( fault.FaultNumber, new Infragistics.Win.UltraWinListView.UltraListViewSubItem[]
																																			{
																																				new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = fault.Title }
																																			} );
				item.Tag = fault;
				ulvChildFaults.Items.Add( item );
			}
		}

		#endregion

		/// <summary>
		/// Stays open after saving, so the user can keep working on the now-saved fault.
		/// </summary>
		private void bnCreate_Click( object sender, EventArgs e )
		{
			if( SaveChanges() )
			{
				// The first create switches the form into editing mode so the notes, documents and
				// history for the new Id become available.
				InitialiseEditingFault();
				// The link buttons are switched on directly, because InitialiseLinkedFaults is not
				// run again after a save.
				bnSetParent.Enabled = bnClearParent.Enabled = bnViewParent.Enabled = true;
				bnAddChild.Enabled = bnClearChild.Enabled = bnViewChild.Enabled = true;
			}
		}

		private void bnCreateAndClose_Click( object sender, EventArgs e )
		{
			// A failed save keeps the form open so the error can be corrected.
			if( SaveChanges() ) DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Confirmation is asked only when child faults exist. A fault without children is deleted
		/// at once.
		/// </summary>
		private void bnDeleteFault_Click( object sender, EventArgs e )
		{
			if( _childFaults.Count > 0 )
			{
				if( MessageBox.Show( "This fault has linked faults which must also be deleted if this fault is deleted.  Are you certain you want to do this?",
									 "Child Faults!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2 )
						!= DialogResult.Yes ) return;
			}

			// Children are deleted before the parent.
			foreach( Fault fault in _childFaults )
			{
				fault.Delete();
			}
			theFault.Delete();
			// Close ends the form, and the designer gives this button an OK dialog result.
			Close();
		}

		#region Windows form designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer-built layout. It also wires the Load and FormClosing handlers and the
		/// SelectionChanged, TextChanged and Click handlers used above, so a renamed handler must
		/// be renamed here too.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Department");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Action");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(Constants.DescriptionColumn);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Department");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Action");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(Constants.DescriptionColumn);
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("title");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.utpcGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tbRootCause = new System.Windows.Forms.TextBox();
            this.lblRootCause = new System.Windows.Forms.Label();
            this.dteCreatedDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.comboGroups = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.bnAddComponent = new Infragistics.Win.Misc.UltraButton();
            this.bnCloseFault = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteComponent = new Infragistics.Win.Misc.UltraButton();
            this.tvAssociatedComponents = new CALDARIO.LifeCheck.ComponentTree();
            this.label8 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboAssignedTo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.comboCreatedBy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.comboFaultStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label26 = new System.Windows.Forms.Label();
            this.comboFaultPriority = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.transparentLabel1 = new CALDARIO.Common.TransparentLabel();
            this.utpcHistory = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsHistory = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraListView1 = new Infragistics.Win.UltraWinListView.UltraListView();
            this.utpcNotes = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.notesControl1 = new CALDARIO.LifeCheck.NotesControl();
            this.utpcDocuments = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.documentsControl1 = new CALDARIO.LifeCheck.DocumentsControl();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.bnViewChild = new Infragistics.Win.Misc.UltraButton();
            this.bnViewParent = new Infragistics.Win.Misc.UltraButton();
            this.bnClearParent = new Infragistics.Win.Misc.UltraButton();
            this.bnSetParent = new Infragistics.Win.Misc.UltraButton();
            this.tbParent = new System.Windows.Forms.TextBox();
            this.ulvChildFaults = new Infragistics.Win.UltraWinListView.UltraListView();
            this.bnAddChild = new Infragistics.Win.Misc.UltraButton();
            this.bnClearChild = new Infragistics.Win.Misc.UltraButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblPrimaryAssembly = new System.Windows.Forms.Label();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnCreate = new Infragistics.Win.Misc.UltraButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbFaultNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbTitle = new System.Windows.Forms.TextBox();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.label5 = new System.Windows.Forms.Label();
            this.comboEventName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboSession = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.comboChassis = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbChassis = new System.Windows.Forms.TextBox();
            this.tbSession = new System.Windows.Forms.TextBox();
            this.lblFaultClosedMsg = new System.Windows.Forms.Label();
            this.tbEventName = new System.Windows.Forms.TextBox();
            this.lblReadOnly = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.bnCreateAndClose = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteFault = new Infragistics.Win.Misc.UltraButton();
            this.utpcGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteCreatedDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvAssociatedComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAssignedTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCreatedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFaultStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFaultPriority)).BeginInit();
            this.utpcHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).BeginInit();
            this.utpcNotes.SuspendLayout();
            this.utpcDocuments.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvChildFaults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEventName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSession)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).BeginInit();
            this.SuspendLayout();
            // 
            // utpcGeneral
            // 
            this.utpcGeneral.Controls.Add(this.tbRootCause);
            this.utpcGeneral.Controls.Add(this.lblRootCause);
            this.utpcGeneral.Controls.Add(this.dteCreatedDate);
            this.utpcGeneral.Controls.Add(this.comboGroups);
            this.utpcGeneral.Controls.Add(this.bnAddComponent);
            this.utpcGeneral.Controls.Add(this.bnCloseFault);
            this.utpcGeneral.Controls.Add(this.bnDeleteComponent);
            this.utpcGeneral.Controls.Add(this.tvAssociatedComponents);
            this.utpcGeneral.Controls.Add(this.label8);
            this.utpcGeneral.Controls.Add(this.tbDescription);
            this.utpcGeneral.Controls.Add(this.label7);
            this.utpcGeneral.Controls.Add(this.label4);
            this.utpcGeneral.Controls.Add(this.comboAssignedTo);
            this.utpcGeneral.Controls.Add(this.label2);
            this.utpcGeneral.Controls.Add(this.comboCreatedBy);
            this.utpcGeneral.Controls.Add(this.label3);
            this.utpcGeneral.Controls.Add(this.comboFaultStatus);
            this.utpcGeneral.Controls.Add(this.label26);
            this.utpcGeneral.Controls.Add(this.comboFaultPriority);
            this.utpcGeneral.Controls.Add(this.label12);
            this.utpcGeneral.Controls.Add(this.transparentLabel1);
            this.utpcGeneral.Location = new System.Drawing.Point(1, 31);
            this.utpcGeneral.Name = "utpcGeneral";
            this.utpcGeneral.Size = new System.Drawing.Size(817, 408);
            // 
            // tbRootCause
            // 
            this.tbRootCause.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRootCause.Enabled = false;
            this.tbRootCause.Location = new System.Drawing.Point(12, 350);
            this.tbRootCause.Multiline = true;
            this.tbRootCause.Name = "tbRootCause";
            this.tbRootCause.Size = new System.Drawing.Size(684, 41);
            this.tbRootCause.TabIndex = 19;
            this.tbRootCause.Visible = false;
            // 
            // lblRootCause
            // 
            this.lblRootCause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRootCause.AutoSize = true;
            this.lblRootCause.BackColor = System.Drawing.Color.Transparent;
            this.lblRootCause.Location = new System.Drawing.Point(12, 334);
            this.lblRootCause.Name = "lblRootCause";
            this.lblRootCause.Size = new System.Drawing.Size(101, 13);
            this.lblRootCause.TabIndex = 18;
            this.lblRootCause.Text = "Root Cause of Fault";
            this.lblRootCause.Visible = false;
            // 
            // dteCreatedDate
            // 
            this.dteCreatedDate.Location = new System.Drawing.Point(214, 81);
            this.dteCreatedDate.MaskInput = "{date}";
            this.dteCreatedDate.Name = "dteCreatedDate";
            this.dteCreatedDate.Size = new System.Drawing.Size(100, 21);
            this.dteCreatedDate.TabIndex = 8;
            // 
            // comboGroups
            // 
            this.comboGroups.DisplayMember = "Name";
            this.comboGroups.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboGroups.Location = new System.Drawing.Point(336, 81);
            this.comboGroups.Name = "comboGroups";
            this.comboGroups.Size = new System.Drawing.Size(165, 21);
            this.comboGroups.TabIndex = 9;
            this.comboGroups.ValueMember = "ID";
            this.comboGroups.SelectionChanged += new System.EventHandler(this.comboGroups_SelectionChanged);
            // 
            // bnAddComponent
            // 
            this.bnAddComponent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnAddComponent.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddComponent.Location = new System.Drawing.Point(698, 218);
            this.bnAddComponent.Name = "bnAddComponent";
            this.bnAddComponent.Size = new System.Drawing.Size(75, 30);
            this.bnAddComponent.TabIndex = 17;
            this.bnAddComponent.Text = "&Add";
            this.bnAddComponent.Click += new System.EventHandler(this.bnAddAssociatedComponent_Click);
            // 
            // bnCloseFault
            // 
            this.bnCloseFault.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.fault_close_32;
            this.bnCloseFault.Enabled = false;
            this.bnCloseFault.Location = new System.Drawing.Point(705, 28);
            this.bnCloseFault.Name = "bnCloseFault";
            this.bnCloseFault.Size = new System.Drawing.Size(105, 28);
            this.bnCloseFault.TabIndex = 13;
            this.bnCloseFault.Text = "Close Fault";
            this.bnCloseFault.Click += new System.EventHandler(this.bnCloseFault_Click);
            // 
            // bnDeleteComponent
            // 
            this.bnDeleteComponent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnDeleteComponent.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteComponent.Location = new System.Drawing.Point(698, 254);
            this.bnDeleteComponent.Name = "bnDeleteComponent";
            this.bnDeleteComponent.Size = new System.Drawing.Size(75, 30);
            this.bnDeleteComponent.TabIndex = 0;
            this.bnDeleteComponent.Text = "&Delete";
            this.bnDeleteComponent.Click += new System.EventHandler(this.bnDeleteAssociatedComponents_Click);
            // 
            // tvAssociatedComponents
            // 
            this.tvAssociatedComponents.AllowComponentRetireOption = false;
            this.tvAssociatedComponents.AllowDrop = true;
            this.tvAssociatedComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvAssociatedComponents.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.True;
            this.tvAssociatedComponents.DataOnly = false;
            this.tvAssociatedComponents.DisplayMode = CALDARIO.LifeCheck.BasicComponentTree.DISPLAYMODE.component;
            this.tvAssociatedComponents.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.tvAssociatedComponents.HideSelection = false;
            this.tvAssociatedComponents.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tvAssociatedComponents.Location = new System.Drawing.Point(12, 218);
            this.tvAssociatedComponents.Name = "tvAssociatedComponents";
            this.tvAssociatedComponents.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.tvAssociatedComponents.OfflineMode = false;
            this.tvAssociatedComponents.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.tvAssociatedComponents.ShowEmptyAssemblies = true;
            this.tvAssociatedComponents.SimulatedDistance = 0;
            this.tvAssociatedComponents.Size = new System.Drawing.Size(680, 104);
            this.tvAssociatedComponents.StatusBar = null;
            this.tvAssociatedComponents.TabIndex = 16;
            this.tvAssociatedComponents.Title = "";
            this.tvAssociatedComponents.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(12, 202);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(121, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Associated Components";
            // 
            // tbDescription
            // 
            this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDescription.Location = new System.Drawing.Point(12, 132);
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(677, 58);
            this.tbDescription.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(12, 116);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = Constants.DescriptionColumn;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(211, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "On";
            // 
            // comboAssignedTo
            // 
            this.comboAssignedTo.DisplayMember = "Name";
            this.comboAssignedTo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboAssignedTo.Location = new System.Drawing.Point(518, 81);
            this.comboAssignedTo.Name = "comboAssignedTo";
            this.comboAssignedTo.Size = new System.Drawing.Size(178, 21);
            this.comboAssignedTo.TabIndex = 12;
            this.comboAssignedTo.ValueMember = "ID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(446, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Currently Assigned To";
            // 
            // comboCreatedBy
            // 
            this.comboCreatedBy.DisplayMember = "Name";
            this.comboCreatedBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboCreatedBy.Location = new System.Drawing.Point(12, 81);
            this.comboCreatedBy.Name = "comboCreatedBy";
            this.comboCreatedBy.Size = new System.Drawing.Size(181, 21);
            this.comboCreatedBy.TabIndex = 6;
            this.comboCreatedBy.ValueMember = "ID";
            this.comboCreatedBy.SelectionChanged += new System.EventHandler(this.comboFaultProperty_SelectionChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(12, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Created By";
            // 
            // comboFaultStatus
            // 
            this.comboFaultStatus.DisplayMember = "Name";
            this.comboFaultStatus.DropDownListWidth = -1;
            this.comboFaultStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboFaultStatus.Location = new System.Drawing.Point(345, 31);
            this.comboFaultStatus.Name = "comboFaultStatus";
            this.comboFaultStatus.Size = new System.Drawing.Size(351, 21);
            this.comboFaultStatus.TabIndex = 4;
            this.comboFaultStatus.ValueMember = "ID";
            this.comboFaultStatus.SelectionChanged += new System.EventHandler(this.comboFaultProperty_SelectionChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(342, 15);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(37, 13);
            this.label26.TabIndex = 3;
            this.label26.Text = "Status";
            // 
            // comboFaultPriority
            // 
            this.comboFaultPriority.DisplayMember = "Name";
            this.comboFaultPriority.DropDownListWidth = -1;
            this.comboFaultPriority.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboFaultPriority.Location = new System.Drawing.Point(12, 31);
            this.comboFaultPriority.Name = "comboFaultPriority";
            this.comboFaultPriority.Size = new System.Drawing.Size(305, 21);
            this.comboFaultPriority.TabIndex = 2;
            this.comboFaultPriority.ValueMember = "ID";
            this.comboFaultPriority.SelectionChanged += new System.EventHandler(this.comboFaultProperty_SelectionChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(12, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Priority";
            // 
            // transparentLabel1
            // 
            this.transparentLabel1.Location = new System.Drawing.Point(3, 15);
            this.transparentLabel1.Name = "transparentLabel1";
            this.transparentLabel1.Size = new System.Drawing.Size(699, 363);
            this.transparentLabel1.TabIndex = 10;
            this.transparentLabel1.Visible = false;
            // 
            // utpcHistory
            // 
            this.utpcHistory.Controls.Add(this.gridHistory);
            this.utpcHistory.Controls.Add(this.ultraListView1);
            this.utpcHistory.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcHistory.Name = "utpcHistory";
            this.utpcHistory.Size = new System.Drawing.Size(817, 408);
            // 
            // gridHistory
            // 
            this.gridHistory.DataSource = this.dsHistory;
            appearance1.BackColor = System.Drawing.Color.White;
            this.gridHistory.DisplayLayout.Appearance = appearance1;
            this.gridHistory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Format = "d";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 100;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 100;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 200;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.gridHistory.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridHistory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridHistory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gridHistory.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridHistory.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gridHistory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridHistory.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gridHistory.DisplayLayout.MaxColScrollRegions = 1;
            this.gridHistory.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridHistory.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridHistory.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.gridHistory.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridHistory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridHistory.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridHistory.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.BasedOnDataType;
            this.gridHistory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridHistory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridHistory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.gridHistory.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridHistory.DisplayLayout.Override.CellAppearance = appearance8;
            this.gridHistory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridHistory.DisplayLayout.Override.CellPadding = 3;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.gridHistory.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.gridHistory.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.gridHistory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridHistory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BorderColor = System.Drawing.Color.LightGray;
            appearance11.TextVAlignAsString = "Middle";
            this.gridHistory.DisplayLayout.Override.RowAppearance = appearance11;
            this.gridHistory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance12.BorderColor = System.Drawing.Color.Black;
            appearance12.ForeColor = System.Drawing.Color.Black;
            this.gridHistory.DisplayLayout.Override.SelectedRowAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridHistory.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.gridHistory.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.gridHistory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridHistory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridHistory.Location = new System.Drawing.Point(0, 0);
            this.gridHistory.Name = "gridHistory";
            this.gridHistory.Size = new System.Drawing.Size(817, 408);
            this.gridHistory.TabIndex = 1;
            this.gridHistory.Text = "ultraGrid1";
            // 
            // dsHistory
            // 
            ultraDataColumn1.DataType = typeof(System.DateTime);
            this.dsHistory.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
            // 
            // ultraListView1
            // 
            this.ultraListView1.Location = new System.Drawing.Point(14, 17);
            this.ultraListView1.Name = "ultraListView1";
            this.ultraListView1.Size = new System.Drawing.Size(727, 375);
            this.ultraListView1.TabIndex = 0;
            this.ultraListView1.Text = "ultraListView1";
            // 
            // utpcNotes
            // 
            this.utpcNotes.Controls.Add(this.notesControl1);
            this.utpcNotes.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcNotes.Name = "utpcNotes";
            this.utpcNotes.Size = new System.Drawing.Size(817, 408);
            // 
            // notesControl1
            // 
            this.notesControl1.AllowEditing = false;
            this.notesControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.notesControl1.BackColor = System.Drawing.Color.Transparent;
            this.notesControl1.DefaultCategory = "";
            this.notesControl1.Location = new System.Drawing.Point(10, 15);
            this.notesControl1.Name = "notesControl1";
            this.notesControl1.Size = new System.Drawing.Size(743, 377);
            this.notesControl1.TabIndex = 0;
            // 
            // utpcDocuments
            // 
            this.utpcDocuments.Controls.Add(this.documentsControl1);
            this.utpcDocuments.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcDocuments.Name = "utpcDocuments";
            this.utpcDocuments.Size = new System.Drawing.Size(817, 408);
            // 
            // documentsControl1
            // 
            this.documentsControl1.AllowEditing = false;
            this.documentsControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.documentsControl1.BackColor = System.Drawing.Color.Transparent;
            this.documentsControl1.Location = new System.Drawing.Point(10, 15);
            this.documentsControl1.Name = "documentsControl1";
            this.documentsControl1.Size = new System.Drawing.Size(743, 377);
            this.documentsControl1.TabIndex = 0;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.bnViewChild);
            this.ultraTabPageControl1.Controls.Add(this.bnViewParent);
            this.ultraTabPageControl1.Controls.Add(this.bnClearParent);
            this.ultraTabPageControl1.Controls.Add(this.bnSetParent);
            this.ultraTabPageControl1.Controls.Add(this.tbParent);
            this.ultraTabPageControl1.Controls.Add(this.ulvChildFaults);
            this.ultraTabPageControl1.Controls.Add(this.bnAddChild);
            this.ultraTabPageControl1.Controls.Add(this.bnClearChild);
            this.ultraTabPageControl1.Controls.Add(this.label11);
            this.ultraTabPageControl1.Controls.Add(this.label9);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(817, 408);
            // 
            // bnViewChild
            // 
            this.bnViewChild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnViewChild.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnViewChild.Location = new System.Drawing.Point(566, 132);
            this.bnViewChild.Name = "bnViewChild";
            this.bnViewChild.Size = new System.Drawing.Size(75, 30);
            this.bnViewChild.TabIndex = 99;
            this.bnViewChild.Text = "View";
            this.bnViewChild.Click += new System.EventHandler(this.bnViewChild_Click);
            // 
            // bnViewParent
            // 
            this.bnViewParent.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnViewParent.Location = new System.Drawing.Point(647, 30);
            this.bnViewParent.Name = "bnViewParent";
            this.bnViewParent.Size = new System.Drawing.Size(75, 30);
            this.bnViewParent.TabIndex = 98;
            this.bnViewParent.Text = "View";
            this.bnViewParent.Click += new System.EventHandler(this.bnViewParent_Click);
            // 
            // bnClearParent
            // 
            this.bnClearParent.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnClearParent.Location = new System.Drawing.Point(728, 30);
            this.bnClearParent.Name = "bnClearParent";
            this.bnClearParent.Size = new System.Drawing.Size(75, 30);
            this.bnClearParent.TabIndex = 97;
            this.bnClearParent.Text = "Clear";
            this.bnClearParent.Click += new System.EventHandler(this.bnClearParent_Click);
            // 
            // bnSetParent
            // 
            this.bnSetParent.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnSetParent.Location = new System.Drawing.Point(566, 30);
            this.bnSetParent.Name = "bnSetParent";
            this.bnSetParent.Size = new System.Drawing.Size(75, 30);
            this.bnSetParent.TabIndex = 96;
            this.bnSetParent.Text = "Set...";
            this.bnSetParent.Click += new System.EventHandler(this.bnSetParent_Click);
            // 
            // tbParent
            // 
            this.tbParent.Location = new System.Drawing.Point(19, 35);
            this.tbParent.Name = "tbParent";
            this.tbParent.Size = new System.Drawing.Size(541, 20);
            this.tbParent.TabIndex = 95;
            // 
            // ulvChildFaults
            // 
            this.ulvChildFaults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ulvChildFaults.ItemSettings.DefaultImage = ((System.Drawing.Image)(global::CALDARIO.LifeCheck.Properties.Resources.faulttracking_32));
            this.ulvChildFaults.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulvChildFaults.Location = new System.Drawing.Point(19, 96);
            this.ulvChildFaults.MainColumn.Text = "Fault Number";
            this.ulvChildFaults.MainColumn.Width = 150;
            this.ulvChildFaults.Name = "ulvChildFaults";
            this.ulvChildFaults.Size = new System.Drawing.Size(541, 252);
            ultraListViewSubItemColumn1.Key = "title";
            ultraListViewSubItemColumn1.Text = "Title";
            ultraListViewSubItemColumn1.Width = 300;
            this.ulvChildFaults.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1});
            this.ulvChildFaults.TabIndex = 94;
            this.ulvChildFaults.Text = "ultraListView1";
            this.ulvChildFaults.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ulvChildFaults.ViewSettingsDetails.FullRowSelect = true;
            // 
            // bnAddChild
            // 
            this.bnAddChild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnAddChild.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddChild.Location = new System.Drawing.Point(566, 96);
            this.bnAddChild.Name = "bnAddChild";
            this.bnAddChild.Size = new System.Drawing.Size(75, 30);
            this.bnAddChild.TabIndex = 21;
            this.bnAddChild.Text = "&Add";
            this.bnAddChild.Click += new System.EventHandler(this.bnAddChild_Click);
            // 
            // bnClearChild
            // 
            this.bnClearChild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnClearChild.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnClearChild.Location = new System.Drawing.Point(566, 168);
            this.bnClearChild.Name = "bnClearChild";
            this.bnClearChild.Size = new System.Drawing.Size(75, 30);
            this.bnClearChild.TabIndex = 18;
            this.bnClearChild.Text = "&Delete";
            this.bnClearChild.Click += new System.EventHandler(this.bnClearChild_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(16, 70);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = "Child Faults";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(13, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Parent Fault";
            // 
            // lblPrimaryAssembly
            // 
            this.lblPrimaryAssembly.AutoSize = true;
            this.lblPrimaryAssembly.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryAssembly.Location = new System.Drawing.Point(13, 65);
            this.lblPrimaryAssembly.Name = "lblPrimaryAssembly";
            this.lblPrimaryAssembly.Size = new System.Drawing.Size(43, 13);
            this.lblPrimaryAssembly.TabIndex = 4;
            this.lblPrimaryAssembly.Text = "Chassis";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCancel.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(758, 611);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 15;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnCreate
            // 
            this.bnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCreate.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnCreate.Enabled = false;
            this.bnCreate.Location = new System.Drawing.Point(488, 611);
            this.bnCreate.Name = "bnCreate";
            this.bnCreate.Size = new System.Drawing.Size(128, 28);
            this.bnCreate.TabIndex = 14;
            this.bnCreate.Text = "&Create Fault";
            this.bnCreate.Click += new System.EventHandler(this.bnCreate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Fault Number";
            // 
            // tbFaultNumber
            // 
            this.tbFaultNumber.Location = new System.Drawing.Point(15, 127);
            this.tbFaultNumber.Name = "tbFaultNumber";
            this.tbFaultNumber.ReadOnly = true;
            this.tbFaultNumber.Size = new System.Drawing.Size(211, 20);
            this.tbFaultNumber.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(250, 111);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Title";
            // 
            // tbTitle
            // 
            this.tbTitle.Location = new System.Drawing.Point(253, 127);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new System.Drawing.Size(522, 20);
            this.tbTitle.TabIndex = 11;
            this.tbTitle.TextChanged += new System.EventHandler(this.tbTitle_TextChanged);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.utpcGeneral);
            this.ultraTabControl1.Controls.Add(this.utpcHistory);
            this.ultraTabControl1.Controls.Add(this.utpcNotes);
            this.ultraTabControl1.Controls.Add(this.utpcDocuments);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Location = new System.Drawing.Point(15, 163);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(821, 442);
            this.ultraTabControl1.TabIndex = 12;
            this.ultraTabControl1.TabPadding = new System.Drawing.Size(5, 5);
            ultraTab1.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.faulttracking_64;
            ultraTab1.TabPage = this.utpcGeneral;
            ultraTab1.Text = "General";
            ultraTab2.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.component_history_16;
            ultraTab2.TabPage = this.utpcHistory;
            ultraTab2.Text = "History";
            ultraTab3.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.note_16;
            ultraTab3.TabPage = this.utpcNotes;
            ultraTab3.Text = "Notes";
            ultraTab4.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.Document_16;
            ultraTab4.TabPage = this.utpcDocuments;
            ultraTab4.Text = "Documents";
            ultraTab5.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.link_16;
            ultraTab5.TabPage = this.ultraTabPageControl1;
            ultraTab5.Text = "Linked Faults";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(817, 408);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(12, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Event Name";
            // 
            // comboEventName
            // 
            this.comboEventName.DisplayMember = "Name";
            this.comboEventName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEventName.Location = new System.Drawing.Point(15, 35);
            this.comboEventName.MaxDropDownItems = 30;
            this.comboEventName.Name = "comboEventName";
            this.comboEventName.Size = new System.Drawing.Size(211, 21);
            this.comboEventName.TabIndex = 2;
            this.comboEventName.ValueMember = "ID";
            this.comboEventName.SelectionChanged += new System.EventHandler(this.comboEventName_SelectionChanged);
            // 
            // comboSession
            // 
            this.comboSession.DisplayMember = "Name";
            this.comboSession.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboSession.Location = new System.Drawing.Point(253, 81);
            this.comboSession.MaxDropDownItems = 30;
            this.comboSession.Name = "comboSession";
            this.comboSession.Size = new System.Drawing.Size(519, 21);
            this.comboSession.TabIndex = 9;
            this.comboSession.ValueMember = "ID";
            this.comboSession.Visible = false;
            this.comboSession.SelectionChanged += new System.EventHandler(this.comboSession_SelectionChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(250, 65);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "Session";
            // 
            // comboChassis
            // 
            this.comboChassis.DisplayMember = "Name";
            this.comboChassis.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboChassis.Location = new System.Drawing.Point(16, 80);
            this.comboChassis.MaxDropDownItems = 30;
            this.comboChassis.Name = "comboChassis";
            this.comboChassis.Size = new System.Drawing.Size(210, 21);
            this.comboChassis.TabIndex = 5;
            this.comboChassis.ValueMember = "ID";
            this.comboChassis.Visible = false;
            this.comboChassis.SelectionChanged += new System.EventHandler(this.comboChassis_SelectionChanged);
            // 
            // tbChassis
            // 
            this.tbChassis.Location = new System.Drawing.Point(16, 81);
            this.tbChassis.Name = "tbChassis";
            this.tbChassis.ReadOnly = true;
            this.tbChassis.Size = new System.Drawing.Size(211, 20);
            this.tbChassis.TabIndex = 85;
            // 
            // tbSession
            // 
            this.tbSession.Location = new System.Drawing.Point(253, 81);
            this.tbSession.Name = "tbSession";
            this.tbSession.ReadOnly = true;
            this.tbSession.Size = new System.Drawing.Size(522, 20);
            this.tbSession.TabIndex = 86;
            // 
            // lblFaultClosedMsg
            // 
            this.lblFaultClosedMsg.AutoSize = true;
            this.lblFaultClosedMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblFaultClosedMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaultClosedMsg.Location = new System.Drawing.Point(283, 14);
            this.lblFaultClosedMsg.Name = "lblFaultClosedMsg";
            this.lblFaultClosedMsg.Size = new System.Drawing.Size(288, 16);
            this.lblFaultClosedMsg.TabIndex = 3;
            this.lblFaultClosedMsg.Text = "This Fault was Closed on 1/1/2019 by Me";
            this.lblFaultClosedMsg.Visible = false;
            // 
            // tbEventName
            // 
            this.tbEventName.Location = new System.Drawing.Point(16, 36);
            this.tbEventName.Name = "tbEventName";
            this.tbEventName.ReadOnly = true;
            this.tbEventName.Size = new System.Drawing.Size(211, 20);
            this.tbEventName.TabIndex = 89;
            this.tbEventName.Visible = false;
            // 
            // lblReadOnly
            // 
            this.lblReadOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReadOnly.AutoSize = true;
            this.lblReadOnly.BackColor = System.Drawing.Color.Transparent;
            this.lblReadOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReadOnly.ForeColor = System.Drawing.Color.Red;
            this.lblReadOnly.Location = new System.Drawing.Point(689, 7);
            this.lblReadOnly.Name = "lblReadOnly";
            this.lblReadOnly.Size = new System.Drawing.Size(144, 25);
            this.lblReadOnly.TabIndex = 90;
            this.lblReadOnly.Text = "READ-ONLY";
            this.lblReadOnly.Visible = false;
            // 
            // lblError
            // 
            this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblError.AutoSize = true;
            this.lblError.BackColor = System.Drawing.Color.Transparent;
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(195, 616);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(73, 16);
            this.lblError.TabIndex = 91;
            this.lblError.Text = "Errors here";
            this.lblError.Visible = false;
            // 
            // bnCreateAndClose
            // 
            this.bnCreateAndClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnCreateAndClose.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnCreateAndClose.Enabled = false;
            this.bnCreateAndClose.Location = new System.Drawing.Point(622, 611);
            this.bnCreateAndClose.Name = "bnCreateAndClose";
            this.bnCreateAndClose.Size = new System.Drawing.Size(130, 28);
            this.bnCreateAndClose.TabIndex = 92;
            this.bnCreateAndClose.Text = "Create Fault && Exit";
            this.bnCreateAndClose.Click += new System.EventHandler(this.bnCreateAndClose_Click);
            // 
            // bnDeleteFault
            // 
            this.bnDeleteFault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnDeleteFault.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteFault.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnDeleteFault.Location = new System.Drawing.Point(17, 611);
            this.bnDeleteFault.Name = "bnDeleteFault";
            this.bnDeleteFault.Size = new System.Drawing.Size(109, 30);
            this.bnDeleteFault.TabIndex = 93;
            this.bnDeleteFault.Text = "&Delete Fault";
            this.bnDeleteFault.Click += new System.EventHandler(this.bnDeleteFault_Click);
            // 
            // FormAddFault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 651);
            this.Controls.Add(this.bnDeleteFault);
            this.Controls.Add(this.bnCreateAndClose);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lblReadOnly);
            this.Controls.Add(this.lblFaultClosedMsg);
            this.Controls.Add(this.comboChassis);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.comboSession);
            this.Controls.Add(this.comboEventName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.tbTitle);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblPrimaryAssembly);
            this.Controls.Add(this.tbFaultNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnCreate);
            this.Controls.Add(this.tbChassis);
            this.Controls.Add(this.tbSession);
            this.Controls.Add(this.tbEventName);
            this.Name = "FormAddFault";
            this.Text = "Record Fault(s)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddFault_FormClosing);
            this.Load += new System.EventHandler(this.FormAddFault_Load);
            this.utpcGeneral.ResumeLayout(false);
            this.utpcGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteCreatedDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvAssociatedComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAssignedTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCreatedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFaultStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFaultPriority)).EndInit();
            this.utpcHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).EndInit();
            this.utpcNotes.ResumeLayout(false);
            this.utpcDocuments.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvChildFaults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboEventName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSession)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
