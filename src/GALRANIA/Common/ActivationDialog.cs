/*
 * A modal form that passes the typed code and the host's licence data to
 * ExportConnectorSettings.Instance.Activate. It closes with OK only when that call returns true;
 * Cancel or Escape closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	/// <summary>
	/// Takes an activation code and asks the licence server to accept it.
	/// </summary>
	internal class ActivationDialog : DevExpress.XtraEditors.XtraForm
	{
		private readonly IApplication m_LicenseData;

		private DevExpress.XtraEditors.LabelControl lblActivationCode;
		private DevExpress.XtraEditors.TextEdit txtActivationCode;
		private DevExpress.XtraEditors.SimpleButton btnActivate;
		private DevExpress.XtraEditors.SimpleButton btnCancel;

		internal ActivationDialog(IApplication licenseData)
		{
			m_LicenseData = licenseData;
			InitializeComponent();
		}

		internal string ActivationCode
		{
			get { return txtActivationCode.Text; }
			set { txtActivationCode.Text = value; }
		}

		#region Layout

		private void InitializeComponent()
		{
			lblActivationCode = new DevExpress.XtraEditors.LabelControl();
			txtActivationCode = new DevExpress.XtraEditors.TextEdit();
			btnActivate = new DevExpress.XtraEditors.SimpleButton();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();

			lblActivationCode.Text = "Activation code:";
			lblActivationCode.Location = new Point(12, 15);
			txtActivationCode.Location = new Point(110, 12);
			txtActivationCode.Size = new Size(260, 20);

			btnActivate.Text = "Activate";
			btnActivate.Location = new Point(214, 44);
			btnActivate.Size = new Size(75, 23);
			btnActivate.Click += new EventHandler(btnActivate_Click);

			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(295, 44);
			btnCancel.Size = new Size(75, 23);

			Text = "Activation";
			ClientSize = new Size(382, 79);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			AcceptButton = btnActivate;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lblActivationCode, txtActivationCode, btnActivate, btnCancel });
		}

		#endregion

		private void btnActivate_Click(object sender, EventArgs e)
		{
			if (ExportConnectorSettings.Instance.Activate(ActivationCode, m_LicenseData))
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				// On refusal the dialog stays open so the code can be corrected and tried again.
				DevExpress.XtraEditors.XtraMessageBox.Show("The licence server refused the activation code.", Text);
			}
		}
	}
}
