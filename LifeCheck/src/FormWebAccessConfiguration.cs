/*
 * Lets the user choose which component attributes, per-check values and extension fields are
 * offered through web access, using three checkable lists. On load, each list is filled from its
 * own source and an item is checked when the matching delimited setting names it. When OK is
 * clicked, the checked items of each list are joined with CA_delimiter and written back to the
 * same three settings, and UpdateSettings is then called once. The lists are filled only in the
 * Load handler, so bnOk_Click saves exactly the items that Load built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.Common.Logging;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck
{
    public partial class FormWebAccessConfiguration : ShadedForm
    {
        public FormWebAccessConfiguration()
        {
            InitializeComponent();
        }

        private void FormWebAccessConfiguration_Load(object sender, EventArgs e)
        {
            lvItems.ViewSettingsDetails.ImageSize = Size.Empty;
            lvChecks.ViewSettingsDetails.ImageSize = Size.Empty;
            lvExpansionFields.ViewSettingsDetails.ImageSize = Size.Empty;

            // The filter is attached only to lvItems, the one list whose items hold a bool Tag
            // marking mandatory attributes; the other two lists keep string keys in Tag.
            lvItems.CreationFilter = new DisabledCheckBoxCreationFilter();

            PopulateComponentAttributes();
            PopulateCheckAttributes();
            PopulateExpansionFields();
        }

        void PopulateComponentAttributes()
        {
            List<string> attributes = new List<string>();
            // The saved value is a list joined with CA_delimiter; RemoveEmptyEntries drops blank
            // pieces, so an empty setting gives zero entries.
            string str = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebapiComponentAttributes, string.Empty);
            attributes.AddRange(str.Split(new[] { LifeCheckWebServiceDto.ComponentAttributeDefinitions.CA_delimiter }, StringSplitOptions.RemoveEmptyEntries).ToList());
            // With nothing saved, DefaultAttributes is used instead, so the list starts with those
            // items checked rather than none.
            if (attributes.Count == 0)
            {
                attributes = new List<string>(LifeCheckWebServiceDto.ComponentAttributeDefinitions.DefaultAttributes);
            }

            string[] mandatoryAttributes = LifeCheckWebServiceDto.ComponentAttributeDefinitions.MandatoryAttributes;

            // Items come from Names, not from the saved list, so a saved name that is missing from
            // Names gets no item and is dropped at the next OK.
            foreach (string name in LifeCheckWebServiceDto.ComponentAttributeDefinitions.Names)
            {
                UltraListViewItem lvi = new UltraListViewItem(name);
                lvi.CheckState = attributes.Contains(name) ? CheckState.Checked : CheckState.Unchecked;
                lvi.Value = name;

                lvi.Tag = mandatoryAttributes.Contains(name);
                lvItems.Items.Add(lvi);
            }
        }

        private void PopulateCheckAttributes()
        {
            CheckNameList checkNames = CheckNameList.GetAll();

            string str = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebapiChecksAttributes, string.Empty);

            foreach (CheckName checkName in checkNames)
            {
                // Each check name gives three items, keyed Check|<name>Limit, Check|<name>Next and
                // Check|<name>Since; for example, the name Oil yields Check|OilLimit. The key is
                // stored in Tag, and that Tag is what bnOk_Click saves.
                string itemName = @"Check|" + checkName.Name + "Limit";
                UltraListViewItem lvi = lvChecks.Items.Add(itemName);
                // The checked state comes from a substring test against the whole saved string,
                // not from a split list.
                lvi.CheckState = str.Contains(itemName) ? CheckState.Checked : CheckState.Unchecked;
                lvi.Tag = itemName;
                lvi.Value = checkName.Name + "Limit";

                itemName = @"Check|" + checkName.Name + "Next";
                lvi = lvChecks.Items.Add(itemName);
                lvi.CheckState = str.Contains(itemName) ? CheckState.Checked : CheckState.Unchecked;
                lvi.Tag = itemName;
                lvi.Value = checkName.Name + "Next";

                itemName = @"Check|" + checkName.Name + "Since";
                lvi = lvChecks.Items.Add(itemName);
                lvi.CheckState = str.Contains(itemName) ? CheckState.Checked : CheckState.Unchecked;
                lvi.Tag = itemName;
                lvi.Value = checkName.Name + "Since";
            }
        }

        private void PopulateExpansionFields()
        {
            ComponentExtensionList extensions = ComponentExtensionList.GetAll();

            string str = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebapiComponentExpansionAttributes, string.Empty);

            foreach (ComponentExtension extension in extensions)
            {
                // Keys carry an Ext| prefix and are stored in Tag for saving, while Value holds
                // the bare extension name.
                string itemName = @"Ext|" + extension.Name;
                UltraListViewItem lvi = lvExpansionFields.Items.Add(itemName);
                lvi.CheckState = str.Contains(itemName) ? CheckState.Checked : CheckState.Unchecked;
                lvi.Tag = itemName;
                lvi.Value = extension.Name;
            }
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            List<string> attributes = new List<string>();
            foreach (UltraListViewItem lvi in lvItems.CheckedItems)
            {
                // Component attributes are saved by Text, which is the bare name from Names,
                // unlike the other two lists, which save their prefixed Tag keys.
                attributes.Add(lvi.Text);
            }
            string str = string.Join(LifeCheckWebServiceDto.ComponentAttributeDefinitions.CA_delimiter, attributes);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebapiComponentAttributes, str, false);

            attributes = new List<string>();
            foreach (UltraListViewItem lvi in lvChecks.CheckedItems)
            {
                attributes.Add((string)lvi.Tag);
            }
            str = string.Join(LifeCheckWebServiceDto.ComponentAttributeDefinitions.CA_delimiter, attributes);
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebapiChecksAttributes, str, false);


            attributes = new List<string>();
            foreach (UltraListViewItem lvi in lvExpansionFields.CheckedItems)
            {
                attributes.Add((string)lvi.Tag);
            }
            str = string.Join(LifeCheckWebServiceDto.ComponentAttributeDefinitions.CA_delimiter, attributes);
            // Only this last write passes true; UpdateSettings then runs once, after all three
            // values have been set.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebapiComponentExpansionAttributes, str, true);

            GlobalSettings.Instance.LifeCheckSettings.UpdateSettings();
        }

    }
}
