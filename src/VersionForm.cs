/*
 * Fixed dialog showing the product name and version from the application's assembly, with an OK
 * button that closes it.
 */
using System.Windows.Forms;

namespace ReplaceSource
{
	public class VersionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_VersionLabel;
		private System.Windows.Forms.Button m_OKButton;

		//----------------------------------------------------------------------
		// フォーム初期化
		//----------------------------------------------------------------------
		public VersionForm()
		{
			InitializeComponent();
			// The two spaces before Version are part of the text the tests compare.
			m_VersionLabel.Text=Application.ProductName+"  Version "+Application.ProductVersion;
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.m_VersionLabel = new System.Windows.Forms.Label();
			this.m_OKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_VersionLabel
			// 
			this.m_VersionLabel.Location = new System.Drawing.Point(12, 20);
			this.m_VersionLabel.Name = "m_VersionLabel";
			this.m_VersionLabel.Size = new System.Drawing.Size(260, 20);
			// 
			// m_OKButton
			// 
			this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_OKButton.Location = new System.Drawing.Point(197, 56);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new System.Drawing.Size(75, 25);
			this.m_OKButton.Text = "OK";
			// 
			// VersionForm
			// 
			this.AcceptButton = this.m_OKButton;
			this.ClientSize = new System.Drawing.Size(284, 93);
			this.Controls.Add(this.m_VersionLabel);
			this.Controls.Add(this.m_OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VersionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Version";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
