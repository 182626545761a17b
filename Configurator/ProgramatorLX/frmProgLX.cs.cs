/*
 * Fills and resets the form's SMS and monitoring tabs from an ArrayList of event_info records, and
 * keeps the SMS notification editor in step with the selected event in a tree. The prepare methods
 * clear the notify, group and forward lists of _lxConfiguration, rebuild the event tree through
 * prepareTreeSMSDataset and the SMS status grid, and return every editor to its defaults. Each
 * child node of the tree carries an event id in its Tag. Selecting a node first stores the pending
 * edits of the previous node through SaveSMSDatasetPhoneMsg, and then RefreshSMSTableNew reloads
 * the editors and sets nodes with enabled notifications in bold. Throughout,
 * _appSettings._isSMSExtOn chooses between the extended controls (per-group grid) and the five
 * fixed phone group boxes. _SMS_LastNode and _bIsSMSTableChanged are the shared state that links
 * selecting, saving and refreshing.
 */
using Functions = Configurator.Functions;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Collections;
using System.Resources;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;
using ZedGraph;
using Memory;
using Microsoft.Win32;

using ProgramatorLX.Forms;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        /// <summary>
        /// Resets the SMS tab for the LX10 variant. Events that IsOutputAux2Event flags are left
        /// out of both the tree and the status grid unless showAux2 is true.
        /// </summary>
        private void PrepareTabSMSLX10(ArrayList convTable, bool showAux2)
        {
            // The flag is cleared first, so the next selection change saves nothing for a node
            // that came from the previous configuration.
            _bIsSMSTableChanged = false;

            tabControlSMS.SelectedIndex = 0;

            //clear tables
            _lxConfiguration.PhoneNumberNotify.Clear();
            // The notify list and the configuration are both emptied before the tree and the
            // editors below are rebuilt.
            _lxConfiguration.Clear();

            //prepare table
            prepareTreeSMSDataset(convTable, showAux2);

            // select first node (first event)
            // An empty tree (no event passes the filters) leaves no node selected.
            _SMS_LastNode = treeSMSDataset.Nodes.Count > 0 ? treeSMSDataset.Nodes[0] : null;
            // LightGray marks the current node. treeSMSDataset_AfterSelect sets the previous node
            // back to White when the selection moves.
            if (_SMS_LastNode != null)
                _SMS_LastNode.BackColor = Color.LightGray;

            // In extended mode the phone list also holds names, and the first argument is 128
            // against 5 in the standard branch. The groups, group members and per-group event grid
            // start empty, and all four group buttons start disabled.
            if (_appSettings._isSMSExtOn)
            {
                //cleanup
                txtRestPhoneNotifyNumberPhoneExt.Text = "";
                txtRestPhoneNotifyNumberNameExt.Text = "";
                RefreshPhoneTable(128, _lxConfiguration.PhoneNumberNotify, colPhoneNotifyExt, colPhoneNotifyNameExt, btnRestPhoneNotifyAddExt, btnRestPhoneNotifyRemoveExt, btnRestPhoneNotifyRemoveAllExt,
                                  dgvPhoneNotifyExt);

                lstGroupsExt.Items.Clear();
                txtGroupExtName.Text = "";
                lstGroupUsersExt.Items.Clear();
                lstUsersExt.Items.Clear();
                btnGroupExtAdd.Enabled = false;
                btnGroupExtRemove.Enabled = false;
                btnGroupExtAddUser.Enabled = false;
                btnGroupExtRemoveUser.Enabled = false;

                chkSMSEventsCopyMessagesExt.Visible = false;
                // The user SMS test controls start hidden, and the interval defaults to one day.
                // They are shown again only for a selected node whose event code is negative.
                chkSMSEventsUserSMSTestExt.Visible = dtpSMSEventsUserSMSTestExt.Visible = lblSMSEventsUserSMSTestUnitExt.Visible = false;
                chkSMSEventsUserSMSTestExt.Checked = false;
                dtpSMSEventsUserSMSTestExt.Value = System.TimeSpan.FromDays(1);
                dgvPhoneNotifyEventsExt.Rows.Clear();
            }
            else
            {
                //cleanup
                txtRestPhoneNotifyNumberPhone.Text = "";
                // Standard mode has five fixed phone slots. The loop below hides every slot's
                // group box and blanks its phone number and message.
                RefreshPhoneTable(5, _lxConfiguration.PhoneNumberNotify, colPhoneNotify, null, btnRestPhoneNotifyAdd, btnRestPhoneNotifyRemove, btnRestPhoneNotifyRemoveAll, dgvPhoneNotify);

                chkSMSEventsCopyMessages.Visible = false;
                chkSMSEventsUserSMSTest.Visible = dtpSMSEventsUserSMSTest.Visible = lblSMSEventsUserSMSTestUnit.Visible = false;
                chkSMSEventsUserSMSTest.Checked = false;
                dtpSMSEventsUserSMSTest.Value = System.TimeSpan.FromDays(1);
                for (int i = 0; i < 5; i++)
                {
                    EnabledSMSPhoneMessageGroupBox(i, false, false, "", "");
                }
            }

            checkSMSNotifyCharsLeft();


            dgvSMSStatus.Rows.Clear();
            // The status grid gets one row per event that passes showOnSMSStatus and the AUX2
            // filter. The last two columns hold the on and off ids, swapped when the alarm or its
            // SMS status is inverted. For example, an inverted event with on id 10 and off id 11
            // is stored as 11, 10.
            foreach (event_info evt_info in convTable)
            {
                if (evt_info.showOnSMSStatus())
                    if( showAux2 || !evt_info.IsOutputAux2Event() )
                        if (evt_info.isAlarmInverted() || evt_info.isSMSStatusInverted())
                            dgvSMSStatus.Rows.Add(evt_info.evt_name, "", "", evt_info.evt_id_off, evt_info.evt_id_on);
                        else
                            dgvSMSStatus.Rows.Add(evt_info.evt_name, "", "", evt_info.evt_id_on, evt_info.evt_id_off);
            }
            lblSMSStatusCharsValue.Text = "160"; //max chars - like in lx-20

            //cleanup
            _lxConfiguration.ExtGroupNotify.Clear();
            // The lists are cleared before RefreshSMSForwardTable, so the forward grid is redrawn
            // from an empty list.
            _lxConfiguration.PhoneNumberSMSForward.Clear();
            RefreshSMSForwardTable();
            if (_appSettings._isSMSExtOn)
            {
                txtSMSForwardSrcExt.Text = "";
                // RefreshSMSForwardGroups runs after ExtGroupNotify has been cleared above.
                RefreshSMSForwardGroups();

                // The RS232 forward settings return to their defaults: ignore value 10, unchecked,
                // and an empty command and message.
                nudSMSForwardRS232ExtIgnore.Value = 10;
                chkSMSForwardRS232ExtIgnore.Checked = false;
                txtSMSForwardRS232ExtCommand.Text = "";
                txtSMSForwardRS232ExtMsg.Text = "";
            }
            else
            {
                txtSMSForwardSrc.Text = "";
                txtSMSForwardDst.Text = "";
            }
        }

        /// <summary>
        /// Rebuilds the event tree of the active mode with one parent per event that passes
        /// showOnSMSEvents and the AUX2 filter. Events with distinct on and off ids get an active
        /// child followed by a restore child. Events with equal ids get a single active child. So
        /// every parent has at least one child, and RefreshSMSTableNew relies on this when it reads
        /// Nodes[0].
        /// </summary>
        private void prepareTreeSMSDataset(ArrayList convTable, bool showAux2)
        {
            TreeView treeSMSDataset2 = (_appSettings._isSMSExtOn) ? treeSMSDatasetExt : treeSMSDataset;
            // BeginUpdate and EndUpdate suspend repainting while every node is replaced.
            treeSMSDataset2.BeginUpdate();
            treeSMSDataset2.Nodes.Clear();
            int ParentIndex = 0;
            foreach (event_info evt_info in convTable)
            {
                if (evt_info.showOnSMSEvents())
                {
                    if( showAux2 || !evt_info.IsOutputAux2Event() )
                    {
                        TreeNode tn=treeSMSDataset2.Nodes.Add(evt_info.evt_name);
                        // Example: on 10 and off 11 without inversion gives children tagged 10
                        // (active) and 11 (restore). With the alarm inverted the active child is
                        // tagged 11 and the restore child 10.
                        if (evt_info.evt_id_off != evt_info.evt_id_on)
                        {
                            if (evt_info.isAlarmInverted())
                            {
                                tn.Nodes.Add(evt_info.evt_name_active).Tag = evt_info.evt_id_off;
                                tn.Nodes.Add(evt_info.evt_name_restore).Tag = evt_info.evt_id_on;
                            }
                            else
                            {
                                tn.Nodes.Add(evt_info.evt_name_active).Tag = evt_info.evt_id_on;
                                tn.Nodes.Add(evt_info.evt_name_restore).Tag = evt_info.evt_id_off;
                            }
                        }
                        else
                        {
                            tn.Nodes.Add(evt_info.evt_name_active).Tag = evt_info.evt_id_on;
                        }
                    }
                }

                ParentIndex++;
            }
            // The tree starts collapsed, so only the event names show.
            treeSMSDataset2.CollapseAll();
            treeSMSDataset2.EndUpdate();
        }

        /// <summary>
        /// LX20 counterpart of PrepareTabSMSLX10. The tree is built with AUX2 events included, and
        /// the status grid is not filtered by IsOutputAux2Event. Right after clearing the notify
        /// list it also calls RefreshPhoneTable on the standard grid and buttons, before the
        /// mode-specific cleanup.
        /// </summary>
        private void PrepareTabSMSLX20(ArrayList convTable)
        {
            _bIsSMSTableChanged = false;

            tabControlSMS.SelectedIndex = 0;

            //clear tables
            _lxConfiguration.PhoneNumberNotify.Clear();
            // The first argument is 128 in extended mode and 5 otherwise.
            RefreshPhoneTable(_appSettings._isSMSExtOn ? 128 : 5, _lxConfiguration.PhoneNumberNotify, colPhoneNotify, null, btnRestPhoneNotifyAdd, btnRestPhoneNotifyRemove, btnRestPhoneNotifyRemoveAll, dgvPhoneNotify);

            _lxConfiguration.Clear();

            //prepare table
            prepareTreeSMSDataset(convTable, true);

            // select first node (first event)
            _SMS_LastNode = treeSMSDataset.Nodes.Count > 0 ? treeSMSDataset.Nodes[0] : null;
            if (_SMS_LastNode != null)
                _SMS_LastNode.BackColor = Color.LightGray;

            if (_appSettings._isSMSExtOn)
            {
                //cleanup
                txtRestPhoneNotifyNumberPhoneExt.Text = "";
                txtRestPhoneNotifyNumberNameExt.Text = "";
                RefreshPhoneTable(128, _lxConfiguration.PhoneNumberNotify, colPhoneNotifyExt, colPhoneNotifyNameExt, btnRestPhoneNotifyAddExt, btnRestPhoneNotifyRemoveExt, btnRestPhoneNotifyRemoveAllExt,
                                  dgvPhoneNotifyExt);

                lstGroupsExt.Items.Clear();
                txtGroupExtName.Text = "";
                lstGroupUsersExt.Items.Clear();
                lstUsersExt.Items.Clear();
                btnGroupExtAdd.Enabled = false;
                btnGroupExtRemove.Enabled = false;
                btnGroupExtAddUser.Enabled = false;
                btnGroupExtRemoveUser.Enabled = false;

                chkSMSEventsCopyMessagesExt.Visible = false;
                chkSMSEventsUserSMSTestExt.Visible = dtpSMSEventsUserSMSTestExt.Visible = lblSMSEventsUserSMSTestUnitExt.Visible = false;
                chkSMSEventsUserSMSTestExt.Checked = false;
                dtpSMSEventsUserSMSTestExt.Value = System.TimeSpan.FromDays(1);
                dgvPhoneNotifyEventsExt.Rows.Clear();
            }
            else
            {
                //cleanup
                txtRestPhoneNotifyNumberPhone.Text = "";
                RefreshPhoneTable(5, _lxConfiguration.PhoneNumberNotify, colPhoneNotify, null, btnRestPhoneNotifyAdd, btnRestPhoneNotifyRemove, btnRestPhoneNotifyRemoveAll, dgvPhoneNotify);

                chkSMSEventsCopyMessages.Visible = false;
                chkSMSEventsUserSMSTest.Visible = dtpSMSEventsUserSMSTest.Visible = lblSMSEventsUserSMSTestUnit.Visible = false;
                chkSMSEventsUserSMSTest.Checked = false;
                dtpSMSEventsUserSMSTest.Value = System.TimeSpan.FromDays(1);
                for (int i = 0; i < 5; i++)
                {
                    EnabledSMSPhoneMessageGroupBox(i, false, false, "", "");
                }
            }

            checkSMSNotifyCharsLeft();


            dgvSMSStatus.Rows.Clear();
            // Same row layout and on/off swap as in PrepareTabSMSLX10, but without the AUX2
            // filter.
            foreach (event_info evt_info in convTable)
            {
                if (evt_info.showOnSMSStatus())
                    if (evt_info.isAlarmInverted() || evt_info.isSMSStatusInverted())
                        dgvSMSStatus.Rows.Add(evt_info.evt_name, "", "", evt_info.evt_id_off, evt_info.evt_id_on);
                    else
                        dgvSMSStatus.Rows.Add(evt_info.evt_name, "", "", evt_info.evt_id_on, evt_info.evt_id_off);
            }
            lblSMSStatusCharsValue.Text = "160"; //max chars - like in lx-20

            //cleanup
            _lxConfiguration.ExtGroupNotify.Clear();
            _lxConfiguration.PhoneNumberSMSForward.Clear();
            RefreshSMSForwardTable();
            if (_appSettings._isSMSExtOn)
            {
                txtSMSForwardSrcExt.Text = "";
                RefreshSMSForwardGroups();

                nudSMSForwardRS232ExtIgnore.Value = 10;
                chkSMSForwardRS232ExtIgnore.Checked = false;
                txtSMSForwardRS232ExtCommand.Text = "";
                txtSMSForwardRS232ExtMsg.Text = "";
            }
            else
            {
                txtSMSForwardSrc.Text = "";
                txtSMSForwardDst.Text = "";
            }
        }

        /// <summary>
        /// Redraws the SMS forward grid of the current mode from
        /// _lxConfiguration.PhoneNumberSMSForward. The controls are handed by ref to a single
        /// shared helper.
        /// </summary>
        private void RefreshSMSForwardTable()
        {
            if (_appSettings._isSMSExtOn)
                RefreshPhoneTableSMSForward(_lxConfiguration.PhoneNumberSMSForward, ref dgvColSMSForwardSrcExt, ref dgvColSMSForwardDstExt, ref btnSMSForwardAddExt, ref btnSMSForwardRemoveExt,
                                            ref btnSMSForwardRemoveAllExt, ref dgvSMSForwardExt);
            else
                RefreshPhoneTableSMSForward(_lxConfiguration.PhoneNumberSMSForward, ref dgvColSMSForwardSrc, ref dgvColSMSForwardDst, ref btnSMSForwardAdd, ref btnSMSForwardRemove,
                                            ref btnSMSForwardRemoveAll, ref dgvSMSForward);
        }

        /// <summary>
        /// Draws the same PhoneNumberSMSForward list on the AG-prefixed grid and buttons, so both
        /// forward views read from one list.
        /// </summary>
        private void RefreshActiveGuardSMSForwardTable()
        {
            RefreshPhoneTableSMSForward(_lxConfiguration.PhoneNumberSMSForward, ref dgvAGColSMSForwardSrc, ref dgvAGColSMSForwardDst, ref btnAGSMSForwardAdd, ref btnAGSMSForwardRemove,
                                        ref btnAGSMSForwardRemoveAll, ref dgvAGSMSForward);
        }

        /// <summary>
        /// Pending edits are saved before _SMS_LastNode moves, because SaveSMSDatasetPhoneMsg reads
        /// the editors while they still show the previous node's data.
        /// </summary>
        private void treeSMSDataset_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SaveSMSDatasetPhoneMsg(_SMS_LastNode);

            TreeNode myTreeNode = e.Node;
            // Only child nodes carry an event id. Selecting a parent leaves _SMS_LastNode
            // unchanged, and the else branch blanks the editors.
            if (myTreeNode != null && myTreeNode.Parent != null)
            {
                if (_SMS_LastNode != null)
                    _SMS_LastNode.BackColor = Color.White;
                _SMS_LastNode = myTreeNode;
                myTreeNode.BackColor = Color.LightGray;

                RefreshSMSTableNew();

                // prepareTreeSMSDataset stored the Tag as an Int32, so this unboxing cast matches
                // it. A negative code marks a test event, and only such events show the user SMS
                // test controls.
                Int32 eventCode= (Int32)e.Node.Tag;
                if (_appSettings._isSMSExtOn)
                {
                    // The copy-messages checkbox shows only when there are two or more groups
                    // here, or two or more phone numbers in the standard branch.
                    chkSMSEventsCopyMessagesExt.Visible = _lxConfiguration.ExtGroupNotify.Count > 1;
                    chkSMSEventsUserSMSTestExt.Visible = dtpSMSEventsUserSMSTestExt.Visible = lblSMSEventsUserSMSTestUnitExt.Visible = eventCode < 0 && _lxConfiguration.ExtGroupNotify.Count > 0;
                }
                else
                {
                    chkSMSEventsCopyMessages.Visible = _lxConfiguration.PhoneNumberNotify.Count > 1;
                    chkSMSEventsUserSMSTest.Visible = dtpSMSEventsUserSMSTest.Visible = lblSMSEventsUserSMSTestUnit.Visible = eventCode < 0 && _lxConfiguration.PhoneNumberNotify.Count > 0;
                }
            }
            else
            {
                if (_appSettings._isSMSExtOn)
                {
                    dgvPhoneNotifyEventsExt.Rows.Clear();
                    chkSMSEventsUserSMSTestExt.Visible = dtpSMSEventsUserSMSTestExt.Visible = lblSMSEventsUserSMSTestUnitExt.Visible = false;
                }
                else
                {
                    for (int i = 0; i < 5; i++)
                    {
                        EnabledSMSPhoneMessageGroupBox(i, false, false, "", "");
                    }
                    chkSMSEventsCopyMessages.Visible = chkSMSEventsUserSMSTest.Visible = dtpSMSEventsUserSMSTest.Visible = lblSMSEventsUserSMSTestUnit.Visible = false;
                }
            }
        }

        /// <summary>
        /// Writes the editors' state for node into smsNotifications, but only when
        /// _bIsSMSTableChanged is set. The flag is cleared first, so repeated calls save only once.
        /// </summary>
        private void SaveSMSDatasetPhoneMsg(TreeNode node)
        {
            if (node == null)
                return;

            if (_bIsSMSTableChanged)
            {
                _bIsSMSTableChanged=false;

                Int32 eventCode= (Int32)node.Tag;
                SMS_NOTIFY_EXTRA_INFO aType;
                // The kind comes from the node's position, not its tag: the first child is ACTIVE
                // and the second NON_ACTIVE, and negative codes are TEST_ACTIVE. Entries are keyed
                // by eventCode / 2, so tags 10 and 11 both give 5. C# division truncates toward
                // zero, so -3 gives -1.
                if( eventCode>=0 )
                {
                    aType= (node.Index==0) ? SMS_NOTIFY_EXTRA_INFO.ACTIVE : SMS_NOTIFY_EXTRA_INFO.NON_ACTIVE;
                }
                else
                {
                    aType = SMS_NOTIFY_EXTRA_INFO.TEST_ACTIVE;
                }
                
                if (_appSettings._isSMSExtOn)
                {
                    foreach (DataGridViewRow row in dgvPhoneNotifyEventsExt.Rows)
                    {
                        string extGroup = row.Cells[0].FormattedValue.ToString();
                        // bool.Equals(true, value) resolves to object.Equals, which is true only
                        // for a boxed true. A null or false cell therefore counts as disabled.
                        bool isNotifiEnabled = bool.Equals(true, row.Cells[1].Value);
                        string notifiText = row.Cells[2].FormattedValue.ToString();

                        _lxConfiguration.smsNotifications.changeNotificationForNumber(aType, extGroup, eventCode / 2, isNotifiEnabled, notifiText);
                    }
                }
                else
                {
                    // In standard mode the checkbox Text holds the phone number set by
                    // EnabledSMSPhoneMessage, and it is used here as the recipient key. All five
                    // slots are written on every save.
                    _lxConfiguration.smsNotifications.changeNotificationForNumber(aType, chkSMSPhoneZ1.Text, eventCode / 2, chkSMSPhoneZ1.Checked, txtSMSPhoneZ1.Text);
                    _lxConfiguration.smsNotifications.changeNotificationForNumber(aType, chkSMSPhoneZ2.Text, eventCode / 2, chkSMSPhoneZ2.Checked, txtSMSPhoneZ2.Text);
                    _lxConfiguration.smsNotifications.changeNotificationForNumber(aType, chkSMSPhoneZ3.Text, eventCode / 2, chkSMSPhoneZ3.Checked, txtSMSPhoneZ3.Text);
                    _lxConfiguration.smsNotifications.changeNotificationForNumber(aType, chkSMSPhoneZ4.Text, eventCode / 2, chkSMSPhoneZ4.Checked, txtSMSPhoneZ4.Text);
                    _lxConfiguration.smsNotifications.changeNotificationForNumber(aType, chkSMSPhoneZ5.Text, eventCode / 2, chkSMSPhoneZ5.Checked, txtSMSPhoneZ5.Text);
                }

                checkSMSNotifyCharsLeft();
            }
        }

        /// <summary>
        /// Refreshes both the tree fonts and the editors.
        /// </summary>
        private void RefreshSMSTableNew() { RefreshSMSTableNew( true, true ); } //for backward compatibility

        // INFO: refreshTree=false is needed if doing inverted
        // refresreshSMSTexts=false is needed to save memory because of no clear/add on table
        private void RefreshSMSTableNew(bool refreshTree, bool refreshSMSTexts)
        {
            // Tree pass: a parent's first child is bold when getEnabledCount finds enabled
            // notifications for its code (ACTIVE, or TEST_ACTIVE for negative codes). The second
            // child is bold when NON_ACTIVE ones exist, and the parent is bold when either child
            // is.
            if (refreshTree)
            {
                int enabledEvents = 0, enabledRestored = 0;
                TreeView treeSMSDataset2 = (_appSettings._isSMSExtOn) ? treeSMSDatasetExt : treeSMSDataset;
                treeSMSDataset2.BeginUpdate();
                for (int parentIndex = 0; parentIndex < treeSMSDataset2.Nodes.Count; parentIndex++)
                {
                    // Every parent built by prepareTreeSMSDataset has Nodes[0]. Its tag divided by
                    // 2 is the notification index, the same one SaveSMSDatasetPhoneMsg uses.
                    int nodeEventCode=(int)treeSMSDataset2.Nodes[parentIndex].Nodes[0].Tag/2;

                    if (nodeEventCode >= 0)
                    {
                        enabledEvents = _lxConfiguration.smsNotifications.getEnabledCount(SMS_NOTIFY_EXTRA_INFO.ACTIVE, nodeEventCode);
                    }
                    else
                    {
                        enabledEvents = _lxConfiguration.smsNotifications.getEnabledCount(SMS_NOTIFY_EXTRA_INFO.TEST_ACTIVE, nodeEventCode);
                    }

                    if (enabledEvents > 0)
                        treeSMSDataset2.Nodes[parentIndex].Nodes[0].NodeFont = new Font(treeSMSDataset2.Font, FontStyle.Bold);
                    else
                        treeSMSDataset2.Nodes[parentIndex].Nodes[0].NodeFont = new Font(treeSMSDataset2.Font, FontStyle.Regular);

                    if (treeSMSDataset2.Nodes[parentIndex].Nodes.Count > 1)
                    {
                        int inverted_nodeEventCode=(int)treeSMSDataset2.Nodes[parentIndex].Nodes[1].Tag/2;
                        enabledRestored=_lxConfiguration.smsNotifications.getEnabledCount(SMS_NOTIFY_EXTRA_INFO.NON_ACTIVE, inverted_nodeEventCode);
                        if (enabledRestored > 0)
                            treeSMSDataset2.Nodes[parentIndex].Nodes[1].NodeFont = new Font(treeSMSDataset2.Font, FontStyle.Bold);
                        else
                            treeSMSDataset2.Nodes[parentIndex].Nodes[1].NodeFont = new Font(treeSMSDataset2.Font, FontStyle.Regular);
                    }
                    else
                    {
                        // Reset so that an event with a single child is not made bold by the
                        // previous parent's restore count.
                        enabledRestored = 0;
                    }

                    if (enabledEvents + enabledRestored > 0)
                        treeSMSDataset2.Nodes[parentIndex].NodeFont = new Font(treeSMSDataset2.Font, FontStyle.Bold);
                    else
                        treeSMSDataset2.Nodes[parentIndex].NodeFont = new Font(treeSMSDataset2.Font, FontStyle.Regular);
                }
                treeSMSDataset2.EndUpdate();
            }

            // Editor pass: reloads the enabled flags and texts for _SMS_LastNode. It uses the same
            // ACTIVE, NON_ACTIVE and TEST_ACTIVE rule and the same code / 2 key as
            // SaveSMSDatasetPhoneMsg, so saved values load back into the same place.
            if (refreshSMSTexts)
            {
                if (_appSettings._isSMSExtOn)
                {
                    dgvPhoneNotifyEventsExt.Rows.Clear();
                    if (_SMS_LastNode != null && _SMS_LastNode.Parent != null)
                    {
                        int eventCode = (int)_SMS_LastNode.Tag;
                        SMS_NOTIFY_EXTRA_INFO aType;
                        if( eventCode>=0 )
                        {
                            aType= (_SMS_LastNode.Index==0) ? SMS_NOTIFY_EXTRA_INFO.ACTIVE : SMS_NOTIFY_EXTRA_INFO.NON_ACTIVE;
                        }
                        else
                        {
                            aType = SMS_NOTIFY_EXTRA_INFO.TEST_ACTIVE;
                        }
                        foreach (ExtGroup cni in _lxConfiguration.ExtGroupNotify)
                        {
                            string extGroup=cni.getName();
                            bool isNotifiEnabled = _lxConfiguration.smsNotifications.getNotificationEnabledForNumber(aType, extGroup, eventCode / 2);
                            string notifiText = _lxConfiguration.smsNotifications.getNotificationTextForNumber(aType, extGroup, eventCode / 2);
                            // The group name fills both the first and the last column.
                            // SaveSMSDatasetPhoneMsg reads the name back from column 0, the flag
                            // from column 1 and the text from column 2.
                            int tmpRow = dgvPhoneNotifyEventsExt.Rows.Add(extGroup, isNotifiEnabled, notifiText, extGroup);
                                                            
                            // When a group's notification is off, its text cell is disabled
                            // through Disable.
                            if (!isNotifiEnabled)
                            {
                                DataGridViewCell dgvc = dgvPhoneNotifyEventsExt.Rows[tmpRow].Cells[2];
                                Disable(dgvc);
                            }
                        }

                        // needed to keep sort
                        DataGridViewColumn sortedColumn = dgvPhoneNotifyEventsExt.SortedColumn;
                        if( sortedColumn != null )
                        {
                            ListSortDirection dir = (dgvPhoneNotifyEventsExt.SortOrder == SortOrder.Ascending) ? ListSortDirection.Ascending : ListSortDirection.Descending;
                            dgvPhoneNotifyEventsExt.Sort(sortedColumn, dir);
                        }

                        chkSMSEventsCopyMessagesExt.Visible = _lxConfiguration.ExtGroupNotify.Count > 1;
                        chkSMSEventsUserSMSTestExt.Visible = dtpSMSEventsUserSMSTestExt.Visible = lblSMSEventsUserSMSTestUnitExt.Visible = eventCode < 0 && _lxConfiguration.ExtGroupNotify.Count > 0;
                    }
                    else
                    {
                        chkSMSEventsCopyMessagesExt.Visible = chkSMSEventsUserSMSTestExt.Visible = dtpSMSEventsUserSMSTestExt.Visible = lblSMSEventsUserSMSTestUnitExt.Visible = false;
                    }
                }
                else
                {
                    // All five slots are hidden first, and then one slot is shown per phone number
                    // in list order. An index above 4 matches no case in
                    // EnabledSMSPhoneMessageGroupBox, so that number gets no slot.
                    for (int i = 0; i < 5; i++)
                    {
                        EnabledSMSPhoneMessageGroupBox(i, false, false, "", "");
                    }

                    if (_SMS_LastNode != null && _SMS_LastNode.Parent != null)
                    {
                        int eventCode = (int)_SMS_LastNode.Tag;
                        SMS_NOTIFY_EXTRA_INFO aType;
                        if( eventCode>=0 )
                        {
                            aType= (_SMS_LastNode.Index==0) ? SMS_NOTIFY_EXTRA_INFO.ACTIVE : SMS_NOTIFY_EXTRA_INFO.NON_ACTIVE;
                        }
                        else
                        {
                            aType = SMS_NOTIFY_EXTRA_INFO.TEST_ACTIVE;
                        }
                        for (int i = 0; i < _lxConfiguration.PhoneNumberNotify.Count; i++)
                        {
                            string phoneNumber=_lxConfiguration.PhoneNumberNotify[i].Number;
                            bool isNotifiEnabled = _lxConfiguration.smsNotifications.getNotificationEnabledForNumber(aType, phoneNumber, eventCode / 2);
                            string notifiText = _lxConfiguration.smsNotifications.getNotificationTextForNumber(aType, phoneNumber, eventCode / 2);
                            
                            EnabledSMSPhoneMessageGroupBox(i, true, isNotifiEnabled, notifiText, phoneNumber);
                        }

                        chkSMSEventsCopyMessages.Visible = _lxConfiguration.PhoneNumberNotify.Count > 1;
                        chkSMSEventsUserSMSTest.Visible = dtpSMSEventsUserSMSTest.Visible = lblSMSEventsUserSMSTestUnit.Visible = eventCode < 0 && _lxConfiguration.PhoneNumberNotify.Count > 0;
                    }
                    else
                    {
                        chkSMSEventsCopyMessages.Visible = chkSMSEventsUserSMSTest.Visible = dtpSMSEventsUserSMSTest.Visible = lblSMSEventsUserSMSTestUnit.Visible = false;
                    }
                }
                checkSMSNotifyCharsLeft();
            }
        }

        /// <summary>
        /// Counts the records whose Used flag is set; an empty array gives 0.
        /// </summary>
        private int SMSDataSetCountIfChecked(SMSRecord[] arrayList)
        {
            int checkCount = 0;
            for (int i = 0; i < arrayList.Length; i++)
            {
                if (arrayList[i].Used)
                    checkCount++;
            }
            return checkCount;
        }

        /// <summary>
        /// Maps slot index 0 to 4 onto its group box, checkbox and message box; any other index
        /// does nothing.
        /// </summary>
        private void EnabledSMSPhoneMessageGroupBox(int iIndex, bool bIsVisible, bool bIsUsed, string strMessage, string strPhoneNumber)
        {
            switch (iIndex)
            {
                case 0:
                    {
                        EnabledSMSPhoneMessage(ref grpSMSZestaw1, ref chkSMSPhoneZ1, ref txtSMSPhoneZ1, bIsVisible, bIsUsed, strMessage, strPhoneNumber);
                    }
                    break;
                case 1:
                    {
                        EnabledSMSPhoneMessage(ref grpSMSZestaw2, ref chkSMSPhoneZ2, ref txtSMSPhoneZ2, bIsVisible, bIsUsed, strMessage, strPhoneNumber);
                    }
                    break;
                case 2:
                    {
                        EnabledSMSPhoneMessage(ref grpSMSZestaw3, ref chkSMSPhoneZ3, ref txtSMSPhoneZ3, bIsVisible, bIsUsed, strMessage, strPhoneNumber);
                    }
                    break;
                case 3:
                    {
                        EnabledSMSPhoneMessage(ref grpSMSZestaw4, ref chkSMSPhoneZ4, ref txtSMSPhoneZ4, bIsVisible, bIsUsed, strMessage, strPhoneNumber);
                    }
                    break;
                case 4:
                    {
                        EnabledSMSPhoneMessage(ref grpSMSZestaw5, ref chkSMSPhoneZ5, ref txtSMSPhoneZ5, bIsVisible, bIsUsed, strMessage, strPhoneNumber);
                    }
                    break;
            }
        }

        /// <summary>
        /// Always writes strPhoneNumber into the checkbox text, which SaveSMSDatasetPhoneMsg uses
        /// as the recipient key. The check state and the message are set only when the group is
        /// shown.
        /// </summary>
        private void EnabledSMSPhoneMessage( ref GroupBox grpSMSZestaw, 
                                             ref CheckBox chkSMSPhone,
                                             ref TextBox txtSMSPhone,
                                             bool bIsVisible, bool bIsUsed, string strMessage, string strPhoneNumber)
        {
            chkSMSPhone.Text = strPhoneNumber;
            grpSMSZestaw.Visible = bIsVisible;
            if(bIsVisible)
            {
                // _isSMSNotificationsChecking is true only while these two assignments run,
                // including the CheckedChanged and TextChanged events they raise.
                _isSMSNotificationsChecking = true;
                chkSMSPhone.Checked = bIsUsed;
                txtSMSPhone.Text = strMessage;
                _isSMSNotificationsChecking = false;
            }
        }

        /// <summary>
        /// Each handler below casts sender and passes it to a Functions formatter. It must be wired
        /// only to a control of the cast type, since any other sender throws InvalidCastException.
        /// </summary>
        private void TextHostIP_TextChanged(object sender, EventArgs e) { TextBox txtBox = (TextBox)sender; Functions.TextFormatHostIP(ref txtBox); }

        /// <summary>
        /// Hex key boxes use the same ASCII formatter as TextASCI_TextChanged.
        /// </summary>
        private void TextHexKey_TextChanged(object sender, EventArgs e) { TextBox txtBox = (TextBox)sender; Functions.TextFormatASCI(ref txtBox); }

        private void TextPhone_TextChanged(object sender, EventArgs e) { TextBox txtBox = (TextBox)sender; Functions.TextFormatPhone(ref txtBox); }

        /// <summary>
        /// Combo boxes reach the phone formatter through an overload that takes a ComboBox by ref.
        /// </summary>
        private void CombokBox_TextChanged(object sender, EventArgs e) { ComboBox txtBox = (ComboBox)sender; Functions.TextFormatPhone(ref txtBox); }


        private void TextServerPort_TextChanged(object sender, EventArgs e) { TextBox txtBox = (TextBox)sender; Functions.TextFormatPort(ref txtBox); }

        /// <summary>
        /// Unlike the other handlers, this one passes the box to TextFormatIP by value.
        /// </summary>
        private void TextIP_TextChanged(object sender, EventArgs e) { TextBox txtBox = (TextBox)sender; Functions.TextFormatIP(txtBox); }

        private void TextASCI_TextChanged(object sender, EventArgs e) { TextBox txtBox = (TextBox)sender; Functions.TextFormatASCI(ref txtBox); }

        /// <summary>
        /// Rebuilds the monitoring grid with one row per event that passes showOnMonitoring and the
        /// AUX2 filter. Cells 0 to 7 hold the name, GPRS on, GPRS off, SMS on, SMS off, Ini on, on
        /// id and off id. showSMS and showSleepVoltage only switch columns and controls on or off,
        /// and the power settings return to their defaults.
        /// </summary>
        private void PrepareTabMonitoring(ArrayList convTable, bool showAux2, bool showSMS, bool showSleepVoltage)
        {
            // The grid gets a fixed position and size each time the tab is prepared.
            dgvMonitoring.Location = new System.Drawing.Point(8, 4);
            dgvMonitoring.Size = new System.Drawing.Size(605, 389);

            dgvMonitoring.Rows.Clear();
            int idx;
            foreach (event_info evt_info in convTable)
            {
                if (evt_info.showOnMonitoring())
                    if( showAux2 || !evt_info.IsOutputAux2Event() )
                    {
                        idx=dgvMonitoring.Rows.Add(evt_info.evt_name, evt_info.GprsOn(), evt_info.GprsOff(), evt_info.SmsOn(), evt_info.SmsOff(), evt_info.IniOn(), evt_info.evt_id_on, evt_info.evt_id_off);
                        // Cell 5 (Ini on) is read-only when IniVisible is false for the event.
                        if( !evt_info.IniVisible() )
                            ((DataGridViewCheckBoxCell)dgvMonitoring.Rows[idx].Cells[5]).ReadOnly= true;

                        // An event whose on and off ids are equal has its GPRS off and SMS off
                        // cells (2 and 4) locked and hidden. The casts require those columns to
                        // use DataGridViewDisableCheckBoxCell.
                        if (evt_info.evt_id_on == evt_info.evt_id_off)
                        {
                            ((DataGridViewCheckBoxCell)dgvMonitoring.Rows[idx].Cells[2]).ReadOnly= true;
                            ((DataGridViewCheckBoxCell)dgvMonitoring.Rows[idx].Cells[4]).ReadOnly = true;

                            ((Forms.DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[idx].Cells[2]).ForceReadOnly = true;
                            ((Forms.DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[idx].Cells[4]).ForceReadOnly = true;

                            ((Forms.DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[idx].Cells[2]).InvisibleWhenInReadOnly = true;
                            ((Forms.DataGridViewDisableCheckBoxCell)dgvMonitoring.Rows[idx].Cells[4]).InvisibleWhenInReadOnly = true;
                        }
                    }
            }            

            // The SMS columns and their clear and reverse buttons appear only when showSMS is
            // true.
            colMonitoringSMSOn.Visible= colMonitoringSMSOff.Visible= showSMS;
            btnMonitSMSClear.Visible= btnMonitSMSReverse.Visible = showSMS;

            // zmiana opisu dla jezykow LX-10 / LX-20
            CultureInfo tmpCultureInfo = GetCultureInfo();
            // With SMS shown, the first two check columns take the lblGPRSOn and lblGPRSOff
            // headers; otherwise they use the zal and wyl strings. All four are looked up for the
            // current culture.
            if (showSMS)
            {
                colMonitoringGPRSOn.HeaderText = _ResourceManager.GetString("lblGPRSOn", tmpCultureInfo);
                colMonitoringGPRSOff.HeaderText = _ResourceManager.GetString("lblGPRSOff", tmpCultureInfo);
            }
            else
            {
                colMonitoringGPRSOn.HeaderText = _ResourceManager.GetString("zal", tmpCultureInfo);
                colMonitoringGPRSOff.HeaderText = _ResourceManager.GetString("wyl", tmpCultureInfo);
            }

            nudMonitPowerLoss.Value = 600; // 10 min.
            // Sleep voltage defaults to 10.5 and unchecked. Its checkbox, value and unit show only
            // when showSleepVoltage is true, and the FIFO option is always hidden here.
            nudMonitPowerVoltageSleep.Value = 10.5M;
            chkMonitPowerVoltageSleep.Checked = false;
            nudMonitPowerVoltageSleep.Visible = chkMonitPowerVoltageSleep.Visible = lblMonitPowerVoltageSleepUnit.Visible = showSleepVoltage;
            chkMonitNonVolatileEventsFIFO.Visible = false;
        }
    }
}
