/*
 * Modal dialog that lists encodings by display name and reports the one picked as an index into
 * the array it was given; OK and Cancel set the dialog result, and Enter or Escape press them.
 */
using System.Text;
using System.Windows.Forms;

namespace ReplaceSource
{
	public class EncodeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox m_EncodeListBox;
		private System.Windows.Forms.Button m_OKButton;
		private System.Windows.Forms.Button m_CancelButton;

		//----------------------------------------------------------------------
		// フォーム初期化
		//----------------------------------------------------------------------
		public EncodeForm(int currentIndex,Encoding[] list)
		{
			InitializeComponent();
			// Item i is list[i], so the selected position is the index into the caller's list.
			for(int i=0;i<list.Length;i++)
			{
				m_EncodeListBox.Items.Add(list[i].EncodingName);
			}
			// currentIndex must be -1 or below the list's length, since ListBox throws for an
			// index past its items.
			m_EncodeListBox.SelectedIndex=currentIndex;
		}

		//----------------------------------------------------------------------
		// 選んだエンコードの位置
		//----------------------------------------------------------------------
		public int EncodeIndex
		{
			// Reads -1 when nothing is selected.
			get { return m_EncodeListBox.SelectedIndex; }
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.m_EncodeListBox = new System.Windows.Forms.ListBox();
			this.m_OKButton = new System.Windows.Forms.Button();
			this.m_CancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_EncodeListBox
			// 
			this.m_EncodeListBox.Location = new System.Drawing.Point(12, 12);
			this.m_EncodeListBox.Name = "m_EncodeListBox";
			this.m_EncodeListBox.Size = new System.Drawing.Size(300, 290);
			// 
			// m_OKButton
			// 
			this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_OKButton.Location = new System.Drawing.Point(156, 312);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new System.Drawing.Size(75, 25);
			this.m_OKButton.Text = "OK";
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CancelButton.Location = new System.Drawing.Point(237, 312);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new System.Drawing.Size(75, 25);
			this.m_CancelButton.Text = "Cancel";
			// 
			// EncodeForm
			// 
			this.AcceptButton = this.m_OKButton;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new System.Drawing.Size(324, 349);
			this.Controls.Add(this.m_EncodeListBox);
			this.Controls.Add(this.m_OKButton);
			this.Controls.Add(this.m_CancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EncodeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Other encoding";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
