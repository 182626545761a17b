/*
 * Handles two menu actions of the main form. Clicking the update notice hides its balloon tip and
 * itself, then opens the news viewer modally. The update-interval menu items behave as a radio
 * group, and the Tag string of the chosen item sets the check interval in days.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;

using ProgramatorLX.Firmware;
using ProgramatorLX.Forms;
using Memory;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        private void tacUpdate_Click(object sender, EventArgs e)
        {
            bTTipUpdate.Hide(tacUpdate);
            tacUpdate.Visible = false;
            new frmNewsViewer(_appSettings).ShowDialog();
        }

        private void updatesEveryToolStripMenuItem_Click(object sender, EventArgs e)
        {
           foreach (ToolStripItem tmp in updatesToolStripMenuItem.DropDownItems)
              if (tmp is ToolStripMenuItem)
                 ((ToolStripMenuItem)tmp).Checked = (tmp == sender);
           // The check mark moves even when Tag is missing or is not an integer. In that case the
           // stored interval is left unchanged.
           String tmpStr = (sender as ToolStripMenuItem).Tag as String;
           int tmpDays;
           if (tmpStr != null && Int32.TryParse(tmpStr, out tmpDays ))
              _appSettings.setUpdateCheckDays(tmpDays);
        }
    }
}
