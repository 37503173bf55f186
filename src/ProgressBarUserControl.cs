/*
 * User control holding one progress bar that fills it, exposing the bar's maximum and value as
 * unsigned counts, and its style.
 */
using System.Windows.Forms;

namespace PictureInforList
{
	public class ProgressBarUserControl : UserControl
	{
		private System.Windows.Forms.ProgressBar m_ProgressBar;

		public ProgressBarUserControl()
		{
			InitializeComponent();
		}

		//----------------------------------------------------------------------
		// 全体の数、終わった数、表示スタイル
		//----------------------------------------------------------------------
		public uint TotalProgressNum
		{
			get { return (uint)m_ProgressBar.Maximum; }
			set { m_ProgressBar.Maximum=(int)value; }
		}
		public uint FinishProgressNum
		{
			get { return (uint)m_ProgressBar.Value; }
			// Set TotalProgressNum first: ProgressBar throws for a value outside its Minimum to
			// Maximum range, and a count above int.MaxValue turns negative in the cast.
			set { m_ProgressBar.Value=(int)value; }
		}
		public ProgressBarStyle Style
		{
			get { return m_ProgressBar.Style; }
			set { m_ProgressBar.Style=value; }
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.m_ProgressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// m_ProgressBar
			// 
			this.m_ProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ProgressBar.Name = "m_ProgressBar";
			// 
			// ProgressBarUserControl
			// 
			this.Controls.Add(this.m_ProgressBar);
			this.Name = "ProgressBarUserControl";
			this.Size = new System.Drawing.Size(300, 23);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
