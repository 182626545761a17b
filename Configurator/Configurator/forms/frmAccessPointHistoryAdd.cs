/*
 * Modal dialog that asks for a name under which access point parameters will be saved. It rejects
 * blank names and names already in the history array passed in through SetMessage. On Save the
 * trimmed name goes to AccessPointName and the form closes; on Cancel AccessPointName keeps its
 * empty value, so the caller can treat that as nothing to save.
 */
using System;
using System.Windows.Forms;
using ProgramatorLX;
using ProgramatorLX.Settings;
using Configurator.Resources;

namespace Configurator.forms
{
	public partial class frmAccessPointHistoryAdd : Form
	{
		public string AccessPointName { set; get; }
		
		public frmAccessPointHistoryAdd()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Empty string means no name was chosen; it changes only when Save passes validation.
			AccessPointName = string.Empty;
		}
		
		private ProgramatorLX.Settings.SAccessPoint[] accessPointList;
		
		public void SetMessage(ref ProgramatorLX.Settings.SAccessPoint[] accessPointList)
		{
			this.accessPointList = accessPointList;
		}

		public void Init( System.Windows.Forms.Form frm )
		{
			this.Owner = frm;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (txtAccessPointName.Text.Trim().Length == 0)
			{
				MessageBox.Show( LocalResource.LANG_MSG_ADD_ACCESS_POINT_MESSAGE_UNIQUENAME );
				return;
			}
			// Scans the first CONST_MAX_HISTORY slots, so SetMessage must have supplied an array
			// at least that long before Save; slots with a null ItemName are skipped as free.
			for (int i=0; i<ProgramatorLX.Konfiguracja.AppSettings.CONST_MAX_HISTORY; i++)
			{
				string itemName = accessPointList[i].ItemName;
				if (itemName != null)
				{
					if (itemName.Equals(txtAccessPointName.Text.Trim()))
					{
						MessageBox.Show( LocalResource.LANG_MSG_ADD_ACCESS_POINT_MESSAGE_UNIQUENAME );
						return;
					}
				}
			}
			AccessPointName = txtAccessPointName.Text.Trim();
			Close();
		}

		private void frmAccessPointHistoryAdd_Load(object sender, EventArgs e)
		{
		
			this.Text                  = LocalResource.Acc_frmAccessPointHistoryAdd;
			lblAccessPoint.Text        = LocalResource.Acc_HelplblAccessPoint;
			lblAccessPointName.Text    = LocalResource.Acc_lblAccessPointName;
			btnSave.Text				= LocalResource.Save;
			btnCancel.Text				= LocalResource.Cancel;
				
		}
		

	}
}
