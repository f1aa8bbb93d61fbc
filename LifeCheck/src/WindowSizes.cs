/*
 * Saves and restores form sizes, grid column widths and list view column widths in application
 * settings. Each kind is one JSON dictionary keyed by the control's Name, so controls that share a
 * Name share one entry. Each Save method reads the whole dictionary, sets one entry, writes the
 * JSON back and saves the settings at once. Each Restore method tolerates missing or broken data
 * and leaves the control as it is or, for grids, autosizes it. Column widths are stored as
 * semicolon-joined text and matched to columns by position, not by key.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.Script.Serialization;
using System.Windows.Forms;
namespace CALDARIO.LifeCheck
{
    public class WindowSizes
    {
        #region Form Methods
        
        public static void SaveFormSize(Form form)
        {
            string savedSizesString = Properties.Settings.Default.WindowSizes;

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // A null result becomes an empty dictionary, so the first save for a form starts a new
            // one.
            Dictionary<string, Size> savedSizes = serializer.Deserialize<Dictionary<string, Size>>(savedSizesString);
            if (savedSizes == null)
                savedSizes = new Dictionary<string, Size>();
            // When the form is maximized or minimized, RestoreBounds gives its normal-state size,
            // so reopening restores that size and not the screen-filling one.
            Size size = form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size;
            if (savedSizes.ContainsKey(form.Name))
                savedSizes[form.Name] = size;
            else
                savedSizes.Add(form.Name, size);

            //Save the new sizes to the settings
            string newSavedSizesString = serializer.Serialize(savedSizes);
            Properties.Settings.Default.WindowSizes = newSavedSizesString;
            // Saving writes every stored entry again, not just this one.
            Properties.Settings.Default.Save();
        }

        public static void RestoreFormSize(Form form)
        {
            // Any read or parse failure is swallowed, and the form keeps its designer size.
            try
            {
                //Get the saved desired size of the form
                string savedSizesString = Properties.Settings.Default.WindowSizes;
                // No stored data yet, so nothing is restored.
                if (string.IsNullOrEmpty(savedSizesString)) return;
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                Dictionary<string, Size> savedSizes = serializer.Deserialize<Dictionary<string, Size>>(savedSizesString);
                if (savedSizes != null && savedSizes.ContainsKey(form.Name))
                    form.Size = savedSizes[form.Name];
            }
            catch (Exception) { }
        }

        #endregion

        #region Grid Methods

        public static void SaveGridColumnSizes(UltraGrid grid)
        {
            string savedSizesString = Properties.Settings.Default.GridSizes;

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            Dictionary<string, string> savedSizes = serializer.Deserialize<Dictionary<string, string>>(savedSizesString);
            if (savedSizes == null)
                savedSizes = new Dictionary<string, string>();
            string size = "";

            foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
            {
                // Only band 0 is saved. The separator goes between values only, so widths 100, 80
                // and 120 become "100;80;120".
                size += (size == "" ? "" : ";") + column.Width.ToString();
            }
            if (savedSizes.ContainsKey(grid.Name))
                savedSizes[grid.Name] = size;
            else
                savedSizes.Add(grid.Name, size);

            //Save the new sizes to the settings
            string newSavedSizesString = serializer.Serialize(savedSizes);
            Properties.Settings.Default.GridSizes = newSavedSizesString;
            Properties.Settings.Default.Save();
        }

        public static void RestoreGridColumnSizes(UltraGrid grid)
        {
            try
            {
                //Get the saved column sizes of the grid
                string savedSizesString = Properties.Settings.Default.GridSizes;
                if (string.IsNullOrEmpty(savedSizesString)) return;
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                Dictionary<string, string> savedSizes = serializer.Deserialize<Dictionary<string, string>>(savedSizesString);
                if (savedSizes != null && savedSizes.ContainsKey(grid.Name))
                {
                    var widthstrs = savedSizes[grid.Name].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    // Applies min(saved count, current count) widths by position. For example,
                    // five saved widths on a grid that now has three columns set only the first
                    // three, and extra columns keep their width.
                    int columnCount = widthstrs.Length < grid.DisplayLayout.Bands[0].Columns.Count ? widthstrs.Length : grid.DisplayLayout.Bands[0].Columns.Count;
                    for (int n = 0; n < columnCount; n++)
                    {
                        grid.DisplayLayout.Bands[0].Columns[n].Width = int.Parse(widthstrs[n]);
                    }
                }
                else
                {
                    // With no saved entry, the columns are autosized instead.
                    grid.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.None);
                }
            }
            catch (Exception)
            {
                // A malformed entry, such as a width that int.Parse rejects, also falls back to
                // autosizing.
                grid.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.None);
            }
        }
        #endregion

        #region ListView Methods
        public static void SaveListViewColumnSizes(UltraListView listView)
        {
            string savedSizesString = Properties.Settings.Default.ListViewSizes;

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            Dictionary<string, string> savedSizes = serializer.Deserialize<Dictionary<string, string>>(savedSizesString);
            if (savedSizes == null)
                savedSizes = new Dictionary<string, string>();
            // The main column comes first and each sub-item column follows, so a main width of 150
            // with sub-item widths 60 and 90 is stored as "150;60;90".
            string size = listView.MainColumn.Width.ToString();

            foreach (UltraListViewSubItemColumn column in listView.SubItemColumns)
            {
                size += ";" + column.Width.ToString();
            }
            if (savedSizes.ContainsKey(listView.Name))
                savedSizes[listView.Name] = size;
            else
                savedSizes.Add(listView.Name, size);

            //Save the new sizes to the settings
            string newSavedSizesString = serializer.Serialize(savedSizes);
            Properties.Settings.Default.ListViewSizes = newSavedSizesString;
            Properties.Settings.Default.Save();
        }

        public static void RestoreListViewColumnSizes(UltraListView listView)
        {
            try
            {
                //Get the saved column sizes of the list view
                string savedSizesString = Properties.Settings.Default.ListViewSizes;
                if (string.IsNullOrEmpty(savedSizesString)) return;
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                Dictionary<string, string> savedSizes = serializer.Deserialize<Dictionary<string, string>>(savedSizesString);
                if (savedSizes != null && savedSizes.ContainsKey(listView.Name))
                {
                    var widthstrs = savedSizes[listView.Name].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    // One is subtracted because entry 0 is the main column. "150;60;90" on a list
                    // with four sub-item columns gives min(2, 4) = 2, which sets the first two.
                    int columnCount = widthstrs.Length - 1 < listView.SubItemColumns.Count ? widthstrs.Length - 1 : listView.SubItemColumns.Count;
                    // An empty stored value splits into no entries, which makes columnCount -1, so
                    // nothing is applied.
                    if (widthstrs.Length > 0)
                    {
                        listView.MainColumn.Width = int.Parse(widthstrs[0]);
                        for (int n = 0; n < columnCount; n++)
                        {
                            // Entry n + 1 is used because the entries are shifted by one past the
                            // main column.
                            listView.SubItemColumns[n].Width = int.Parse(widthstrs[n + 1]);
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion

    }
}
