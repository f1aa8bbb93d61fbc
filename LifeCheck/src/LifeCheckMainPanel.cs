using System.Windows.Forms;


namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Base class for doc panels and tool panels in the DockingWindowManager.
    /// 
    /// This class exists to allow extra features not available with standard .NET UserControls
    /// 
    /// There are three notable additions :
    /// 
    /// 1) A virtual OnPanelClosing() function that is called before the document or tool window panel
    ///    is about to close. By default it saves the panel layout.
    ///    
    /// 2) Similarly there is an additional OnPanelOpening() function which is called when its about to open, and
    ///    by default restores the panel layout in case the user opened, closed and then reopened the panel.
    ///    
    /// 3) SaveLayout()/RestoreLayout() - virtual functions that can be implemented in classes derived from
    ///    the LifeCheckMainPanel class - e.g. to save and retrieve grid column widths etc.
    /// 
    /// </summary>
    public class LifeCheckMainPanel : UserControl
    {
        /// <summary>
        /// Overrides should call this base method, or the panel layout is not saved when the panel
        /// closes.
        /// </summary>
        public virtual void OnPanelClosing()
        {
            // util to save this panel layout
            this.SaveLayout();
        }

        /// <summary>
        /// Runs on every open, so a panel that was closed and reopened gets back the layout
        /// SaveLayout stored.
        /// </summary>
        public virtual void OnPanelOpening()
        {
            // util to restore this panel layout
            this.RestoreLayout();
        }

        public virtual void OnPanelHiding()
        {

        }

        public virtual void SaveLayout()
        {
            // empty - to be implemented in derived classes
        }

        public virtual void RestoreLayout()
        {
            // empty - to be implemented in derived classes
        }

        /// <summary>
        /// Does nothing here; derived panels override it to reload their content.
        /// </summary>
        public virtual void RefreshPanel()
        {
            
        }
      
    }
}
