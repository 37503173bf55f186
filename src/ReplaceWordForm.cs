/*
 * Rewrites a list of text files in place, using a table of search and replace rules. Each rule is
 * applied line by line through a temporary file, and a file is copied back only when some rule
 * changed one of its lines. ExeButton_Click checks the inputs and DoReplacement runs the job:
 * ChangeSpecialWord turns the grid's table into parallel lists of patterns, replacements and
 * methods, ReplaceWord applies one rule to one line, and WriteToResultFile logs each changed line
 * to the optional CSV or HTML report that GetIfSaveResult opened. The encoding combo box and
 * m_EncodeIndexList are filled together, either in Form1_Load or from the registry, and are
 * written back when the form closes. m_IsCancel is set by the Cancel button while
 * Application.DoEvents pumps messages, and the loops poll it between rules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.ComponentModel;

namespace ReplaceSource
{
	public class ReplaceWordForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The values 0, 1 and 2 match the KeyColumn values Form1_Load writes into
		/// m_ReplaceMethodTable, in the order word, regular expression, plain.
		/// m_ReplaceMethodColumn stores them as int, and ChangeSpecialWord casts them back to this
		/// enum.
		/// </summary>
		private enum eReplaceMethod : int
			{
				/// <summary>
				/// Whole-word match: ChangeSpecialWord escapes the search text and wraps it in
				/// boundary groups, and ReplaceWord then runs it as a regex.
				/// </summary>
				eWord,
				/// <summary>
				/// The search text is used as a .NET regular expression as typed, and the
				/// replacement may use $-group references.
				/// </summary>
				eRegularExpress,
				/// <summary>
				/// Plain text: ReplaceWord uses String.Replace, so no character in the search text
				/// is special.
				/// </summary>
				eUsaul,
            }

		/// <summary>
		/// Returned by GetIfSaveResult and passed on to WriteToResultFile. eError makes
		/// DoReplacement return before it disables any of the UI.
		/// </summary>
		private enum eSaveResultFormat 
		{
			eNosave,
			eSaveAsCSV,
			eSaveASHtml,
			eError,
		}
		/// <summary>
		/// The registry layout is Software\&lt;ProductName&gt;\EncodeKey, holding EncodeKey0,
		/// EncodeKey1 and so on, plus the two values below.
		/// </summary>
		private const	string	M_ENCODE_REG_KEY		="EncodeKey";
		/// <summary>
		/// The combo box's selected position, not a position in m_EncodeList.
		/// </summary>
		private const	string	M_CURRENT_INDEX_REG_KEY	="CurrentEncoded";
		/// <summary>
		/// How many EncodeKeyN values GetCommandHisToRegistry reads. Higher-numbered values left
		/// over from an earlier, longer list are ignored.
		/// </summary>
		private const	string	M_ENCODE_NUM_REG_KEY	="EncodedNUM";

		/// <summary>
		/// Each entry is a boxed int giving a position in m_EncodeList. Entry i belongs to combo
		/// item i.
		/// </summary>
		private ArrayList		m_EncodeIndexList		=new ArrayList();
		/// <summary>
		/// Set to true only by CancelButton_Click. It is cleared when a run starts and again in its
		/// finally block.
		/// </summary>
		private bool			m_IsCancel;
		//----------------------------------------------------------------------
		// 変数
		//----------------------------------------------------------------------
		private Encoding[] m_EncodeList;

		

		//----------------------------------------------------------------------
		// メニューとダイヤログ
		//----------------------------------------------------------------------
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds ReplaceTable, ReplaceMethod and FileTable. The grid is bound to ReplaceTable at
		/// the end of InitializeComponent.
		/// </summary>
		private System.Data.DataSet m_DataSet;

		/// <summary>
		/// One row per rule. Rows are applied in table order, each to the output of the rule before
		/// it.
		/// </summary>
		private System.Data.DataTable m_ReplaceTable;

		/// <summary>
		/// Its default value is a single space, so a new row created without an Org word searches
		/// for " ".
		/// </summary>
		private System.Data.DataColumn m_OrgWordColumn;
		private System.Data.DataColumn m_ReplaceWordColumn;

		private System.Windows.Forms.FolderBrowserDialog m_FolderBrowserDialog;
		private System.Windows.Forms.SaveFileDialog m_SaveFileDialog;
		private System.Windows.Forms.OpenFileDialog m_OpenFileDialog;
		private System.Windows.Forms.OpenFileDialog m_FileListOpenFileDialog;
		private System.Windows.Forms.SplitContainer m_SplitContainer1;
		private System.Windows.Forms.GroupBox m_FileListGroupBox;
		private System.Windows.Forms.GroupBox FileKindGroupBox;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.Panel m_Exepanel;
		private System.Windows.Forms.Button m_LoadReplaceListButton;
		private System.Windows.Forms.Button m_ExecuteButton;
		private System.Windows.Forms.Button m_SaveListButton;
		private DropDownComboBox m_EncodeComboBox;
		private System.Windows.Forms.Button m_ClearFileListButton;
		private System.Windows.Forms.Button m_AddFilesButton;
		private System.Windows.Forms.Button m_AddFolderButton;
		private HistoryCombobox m_FileKindComboBox;
		private DataGridViewClass m_ReplaceDataGridView;
		private System.Windows.Forms.GroupBox m_EncodeGroupBox;
		private System.Windows.Forms.Button m_OtherEncodeButton;
		private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem m_PasteOrgToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem m_PasteReplaceToolStripMenuItem;
		private System.Windows.Forms.MenuStrip m_MenuStrip;
		private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem1;
		private System.Windows.Forms.Panel m_ReplaceMethodSettingPanel;
		private PictureInforList.ProgressBarUserControl m_progressBarUserControl;
		private System.Windows.Forms.Button m_CancelButton;
		private System.Windows.Forms.Panel m_SaveLoadPanel;
		private System.Windows.Forms.Button m_ClearListButton;
		/// <summary>
		/// An int column with default 0, so a new rule is a whole-word rule unless it is changed.
		/// </summary>
		private System.Data.DataColumn m_ReplaceMethodColumn;
		private System.Windows.Forms.Button m_ChangeAllUnitbutton;
		private System.Windows.Forms.CheckBox m_OutPutResultCheckBox;
		/// <summary>
		/// A lookup table of key and display name. It feeds both Column1 and the set-all combo, and
		/// the designer adds a unique constraint on KeyColumn.
		/// </summary>
		private System.Data.DataTable m_ReplaceMethodTable;
		private System.Data.DataColumn m_ReplaceMethodKeyDataColumn;
		private System.Data.DataColumn m_ReplaceMethodNameDataColumn;
		private System.Windows.Forms.GroupBox m_ReplaceMethodGroupBox;
		private DropDownComboBox m_SetAllReplaceMethodDropDownComboBox1;
		private System.Windows.Forms.CheckBox m_AutoOpenCheckBox;
		private System.Windows.Forms.Button m_OutResultButton;
		private Drop_DragTextBox m_OutResultFileDrop_DragTextBox;
		private System.Windows.Forms.Panel m_OutResultPanel;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn orgWordDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn replaceWordDataGridViewTextBoxColumn;
		private System.Windows.Forms.ToolTip m_ToolTip;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn m_ExcludeDataColumn;
		private System.Data.DataColumn m_FileNameDataColumn;
		/// <summary>
		/// Shown with checkboxes. A checked item is skipped by DoReplacement and removed by
		/// DeleteButton_Click.
		/// </summary>
		private System.Windows.Forms.ListView m_FilelistView;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button m_DeleteButton;
		//----------------------------------------------------------------------
		// 処理
		//----------------------------------------------------------------------

		//----------------------------------------------------------------------
		// フォーム初期化
		//----------------------------------------------------------------------
		public ReplaceWordForm()
		{
		//
		// Windows フォーム デザイナ サポートに必要です。
		//
			InitializeComponent();
			// The designer's items are cleared, and Form1_Load fills the list in step with
			// m_EncodeIndexList.
			m_EncodeComboBox.Items.Clear();
		}

		//----------------------------------------------------------------------
		// フォルダー検索
		//----------------------------------------------------------------------
		private void AddFolderButton_Click(object sender, System.EventArgs e)
		{
			// Nothing is added if the dialog is cancelled.
			if(m_FolderBrowserDialog.ShowDialog()==DialogResult.OK)
			{
				// For example, "*.cs;*.h" gives two patterns, and each one searches the whole
				// folder tree separately.
				string[] file_kind=m_FileKindComboBox.Text.Split(new Char[] {';'});

				for(int kind_i=0;kind_i<file_kind.Length;kind_i++)
				{
					// The search covers all subfolders. A file that matches two patterns is
					// returned once for each pattern.
					string[] file_arry=Directory.GetFiles(  m_FolderBrowserDialog.SelectedPath,
						file_kind[kind_i],
						System.IO.SearchOption.AllDirectories);

					//-------------------------------------
					// 追加
					//-------------------------------------
					for(int file_num=0;file_num<file_arry.Length;file_num++)
					{
						// No duplicate check is made, so a file reached twice is listed twice and
						// processed twice.
						ListViewItem new_item=new ListViewItem();
						new_item.Text=file_arry[file_num];
						m_FilelistView.Items.Add(new_item);
					}
				}
			}
		}

		//----------------------------------------------------------------------
		// Replace Wordのリストのセーブ
		//----------------------------------------------------------------------
		private void SaveXMLButton_Click(object sender, System.EventArgs e)
		{
			//-----------------------------
			// XMLファイルで保存する
			//-----------------------------
			if(m_SaveFileDialog.ShowDialog()==DialogResult.OK)
			{
				// Writes the rule table, including the int method keys, in the XML form that the
				// load button and grid drag-drop read back.
				m_ReplaceTable.WriteXml(m_SaveFileDialog.FileName);
			}
		}

		//----------------------------------------------------------------------
		// Replace Wordのリストのロード
		//----------------------------------------------------------------------
		private void LoadXmlButton_Click(object sender, System.EventArgs e)
		{
			try
			{
			// Loaded rows are added to the rows already in the table. Unlike
			// ReplaceDataGridView_DragDrop, this path does not clear the table first.
			if(m_OpenFileDialog.ShowDialog()==DialogResult.OK)
			{
				//-----------------------------
				// XML ファイルを読み込む
				//-----------------------------
				m_ReplaceTable.ReadXml(m_OpenFileDialog.FileName);
			}
			}catch(Exception ex)
			{
				// Errors from the dialog or from ReadXml are only reported, and the table keeps
				// whatever it held.
				MessageBox.Show(ex.Message,Properties.Resources.Error,MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		//----------------------------------------------------------------------
		// 置換え実行
		//----------------------------------------------------------------------
		private void ExeButton_Click(object sender, System.EventArgs e)
		{
			
			//--------------------------
			// ファイルを探す
			//--------------------------
			int Total_Files_num= m_FilelistView.Items.Count;
			// An empty file list stops the run before any report file is created.
			if(Total_Files_num==0)
			{
				MessageBox.Show(Properties.Resources.NoFileError,Properties.Resources.Error,
					MessageBoxButtons.OK,	MessageBoxIcon.Error);
				m_AddFolderButton.Focus();
				return;
			}
			// The table may still contain rows with a null Org word. ChangeSpecialWord drops
			// those, which can leave zero rules.
			if(m_ReplaceTable.Rows.Count==0)
			{
				MessageBox.Show(Properties.Resources.NoReplaceList,Properties.Resources.Error,
					MessageBoxButtons.OK,	MessageBoxIcon.Error);
				m_ReplaceDataGridView.Focus();
				return;
			}
			// The count passed in is taken before the run starts. The list can't change during the
			// run, because its panel is disabled.
			DoReplacement(Total_Files_num);
		}

		//----------------------------------------------------------------------
		// 置換え
		//----------------------------------------------------------------------
		private void DoReplacement(int Files_num)
		{
			// Filled by GetIfSaveResult only when a report is requested. It stays null otherwise.
			StreamWriter Result=null;
			string SaveResultFile="";
			eSaveResultFormat IsSaveResult=GetIfSaveResult(ref Result,ref SaveResultFile);
			// On eError a message has already been shown, and nothing else happens.
			if(IsSaveResult!=eSaveResultFormat.eError)
			{
				//-------------------
				// UIを止める
				//-------------------
				m_SplitContainer1.Panel1.Enabled
					=m_MenuStrip.Enabled
					=m_ReplaceDataGridView.Enabled
					=m_SaveLoadPanel.Enabled
					=m_IsCancel
					=false;
				// The chained assignment above sets false from right to left, so m_IsCancel is
				// cleared too. Only the Cancel button stays live during the run.
				m_CancelButton.Enabled=true;

				// Everything that can fail is inside this try, so the finally block always
				// re-enables the UI and closes the report.
				try
				{
					
					//---------------------
					// 出力ファイル名の取得
					//---------------------
					string outfilename=Path.GetTempFileName();
					// Every file is read and written in the encoding chosen in m_EncodeComboBox;
					// its entry in m_EncodeIndexList is the position in m_EncodeList.
					Encoding encoding=m_EncodeList[(int)m_EncodeIndexList[m_EncodeComboBox.SelectedIndex]];


					//--------------
					// 進行状況
					//--------------
					m_progressBarUserControl.TotalProgressNum=(uint)Files_num;
					// Only files that are actually processed advance finish_num. Checked files
					// leave the bar where it is.
					m_progressBarUserControl.FinishProgressNum=0;
					// Starts at 1 so the value shown counts the file that has just finished.
					int finish_num=1;


					//--------
					// 出力
					//--------
					ArrayList ReplaceType=new ArrayList();
					// SearchStr, ReplaceStr and ReplaceType are parallel. Index i in all three
					// describes the same rule.
					ArrayList SearchStr=new ArrayList();
					ArrayList ReplaceStr=new ArrayList();
					// Builds all the patterns once, so the escaping and wrapping are not repeated
					// for every line.
					ChangeSpecialWord(m_ReplaceTable,ref SearchStr ,ref ReplaceStr,ref ReplaceType);
					// This can be smaller than the table's row count, because rows without an Org
					// word are skipped.
					int ReplaceWordNum=ReplaceType.Count;

					// Walks the list by position; checked items are skipped inside the loop.
					for(int Nowfile_num=0;Nowfile_num<Files_num;Nowfile_num++)
					{
						//-------------------------------
						// To Exclude?
						//-------------------------------
						if(m_FilelistView.Items[Nowfile_num].Checked==false)
						{
							// Sub-item 0 is the item's own text, which holds the full path.
							string file_name=m_FilelistView.Items[Nowfile_num].SubItems[0].Text;
							//---------------
							// 読み込み
							//---------------
							StreamReader input=new StreamReader(file_name,encoding);
							// append is false, so the single temp file is emptied again for each
							// file.
							StreamWriter output=new StreamWriter(outfilename, false, encoding);

							//---------------
							// 置き換える
							//---------------
							string lineText;
							// Becomes true once any rule changes any line of this file.
							bool FileisChanged=false;
							// A one-based line number, used only in the report.
							uint LineNo=0;
							// Peek returns -1 at the end of the file. Each line is written back
							// with WriteLine, so every line in the copy ends with the writer's
							// newline. A cancel stops the file partway, and that partial copy is
							// never used.
							while(input.Peek()>0 && !m_IsCancel)
							{
								++LineNo;
								//------------------
								// Replace
								//------------------
								lineText=input.ReadLine();
								// Rules run in table order on the line as the previous rule left
								// it. For example, a→b followed by b→c turns "a" into "c".
								for(int ReplaceWordIndex=0;ReplaceWordIndex< ReplaceWordNum;ReplaceWordIndex++)
								{
									// Computes the new text without touching lineText.
									// WriteToResultFile commits it.
									string After=ReplaceWord((string)SearchStr[ReplaceWordIndex] ,
										(string)ReplaceStr[ReplaceWordIndex],
										(eReplaceMethod)ReplaceType[ReplaceWordIndex],
										lineText);

									// Logs the change against the text before this rule and then
									// moves lineText on to After. The |= keeps FileisChanged true
									// once it has been set.
									FileisChanged|=WriteToResultFile(IsSaveResult,LineNo,Result,file_name,
										ref lineText,After,
										(string)SearchStr[ReplaceWordIndex] ,
										(string)ReplaceStr[ReplaceWordIndex],
										(eReplaceMethod)ReplaceType[ReplaceWordIndex]);
									// Pumps messages after every rule on every line, so the Cancel
									// click and its confirmation box can run.
									Application.DoEvents();
									// Leaves the rule loop. The while condition then ends the
									// file.
									if(m_IsCancel)
									{
										// The partly processed line is still written to the temp
										// file, but that file is then discarded.
										break;
									}
								}
								//---------------
								// 出力ファイル
								//---------------
								output.WriteLine(lineText);
							}

							//--------
							// 終了
							//--------
							output.Close();
							// Both streams are closed before the copy, so the temp file is
							// complete and the source is released.
							input.Close();

							//-------------------------------
							// 変更アリ＝＝＞上書き
							//-------------------------------
							if(FileisChanged==true && !m_IsCancel)
							{
								// Unchanged files, and the file a Cancel stopped in, are never
								// touched, so they keep their bytes and timestamps.
								File.Copy(outfilename,file_name,true);
							}

							//-----------
							// 進行状況
							//-----------
							m_progressBarUserControl.FinishProgressNum=(uint)finish_num;
							// Incremented only for processed files.
							++finish_num;
						}
						//-------
						// キャンセル
						//-------
						if(m_IsCancel)
						{
							// Stops the outer loop, so no later file is opened.
							break;
						}
					}
					//------------------
					// 一時的なファイルを削除
					//------------------
					File.Delete(outfilename);
					
					// Also shown after a cancel, because the cancel path leaves the loop normally.
					MessageBox.Show(Properties.Resources.TheEndMessage,Properties.Resources.Information,
						MessageBoxButtons.OK,	MessageBoxIcon.Information);
				}
				catch(Exception ex)
				{
					// Any exception, such as an unreadable file or an invalid regex, ends the
					// whole run here. Files already copied back keep their changes.
					MessageBox.Show(ex.Message,Properties.Resources.Error,
						MessageBoxButtons.OK,	MessageBoxIcon.Error);
				}
				finally
				{
					//-------------------
					// UIを動かす
					//-------------------
					m_SplitContainer1.Panel1.Enabled
						=m_MenuStrip.Enabled
						=m_ReplaceDataGridView.Enabled
						=m_SaveLoadPanel.Enabled
						=true
						;
					// Cleared again so a cancel that was confirmed late does not affect the next
					// run.
					m_IsCancel=false;
					// Disabled again once the run is over.
					m_CancelButton.Enabled=false;

					// Non-null only when GetIfSaveResult opened a report. It is closed here even
					// when the run failed.
					if(Result!=null)
					{
						//----------------------
						// HTMLの場合
						//----------------------
						if(IsSaveResult==eSaveResultFormat.eSaveASHtml)
						{
							// Closes the table, body and html elements that GetIfSaveResult
							// opened.
							Result.WriteLine("    </table>");
							Result.WriteLine("</body>");
							Result.WriteLine("</html>");
						}

						// Flushes and closes the report before it is opened for viewing.
						Result.Close();

						//----------------
						// 結果ファイルを開く
						//----------------
						if(m_AutoOpenCheckBox.Checked==true)
						{
							// Opens the report with the system's default viewer.
							OpenDocument(SaveResultFile);
						}
					}
				}
			}
		}
		//----------------------------------------------------------------------
		// 特殊文字の置き換え
		//----------------------------------------------------------------------
		private void ChangeSpecialWord(DataTable ReplaceTable,ref ArrayList SearchStr,
										ref ArrayList ReplaceStr,ref ArrayList ReplaceType)
		{
			// Regex metacharacters, paired by position with the escaped forms below. The backslash
			// comes first so the backslashes added for later characters are not escaped again. For
			// example, "a.b" becomes "a\.b" rather than "a\\.b".
			string[] specialWord=new string[]{"\\",
				 ".",
				 "^",
				 "$",
				 "[",
				 "]",
				 "*",
				 "+",
				 "?",
				 "|",
				 "(",
				 ")"};

			// Entry i replaces specialWord[i].
			string[] changedspecialWord=new string[]{"\\\\",
				 "\\.",
				 "\\^",
				 "\\$",
				 "\\[",
				 "\\]",
				 "\\*",
				 "\\+",
				 "\\?",
				 "\\|",
				 "\\(",
				 "\\)"};

			//--------------------------------------
			// 置き換える文字列の取得
			//--------------------------------------
			int WriteValue_num=ReplaceTable.Rows.Count;
			// Reads every row and keeps only those with an Org word, so the three lists stay in
			// step.
			for(int Record_Index=0;Record_Index<WriteValue_num;Record_Index++)
			{
				//----------------------------
				// Add Replace String
				//----------------------------
				//----------------
				// Search
				//----------------
				if(ReplaceTable.Rows[Record_Index].IsNull(m_OrgWordColumn)==false)
				{
					// The search text is added first. Its Replace and method entries follow at the
					// same index.
					SearchStr.Add((string)ReplaceTable.Rows[Record_Index][m_OrgWordColumn]);
					//----------------
					// Replace
					//----------------
					if(ReplaceTable.Rows[Record_Index].IsNull(m_ReplaceWordColumn)==false)
					{
						// A null Replace Word becomes "", so each match is deleted.
						ReplaceStr.Add((string)ReplaceTable.Rows[Record_Index][m_ReplaceWordColumn]);
					}
					else
					{
						// An empty replacement removes the matched text.
						ReplaceStr.Add("");
					}
					//-----------------
					// 正規表現
					//-----------------
					ReplaceType.Add((eReplaceMethod)ReplaceTable.Rows[Record_Index][m_ReplaceMethodColumn]);
					//--------------
					// Search文字の置き換え
					//--------------
					int LastIndex=SearchStr.Count-1;
					// Only whole-word rules are rewritten. Regex and plain rules keep their text
					// exactly as entered.
					if((eReplaceMethod)ReplaceType[LastIndex]==eReplaceMethod.eWord)
					{

						//--------
						// Replace
						//--------
						ReplaceStr[LastIndex]="$1"+ReplaceStr[LastIndex]+"$2";

						//---------
						// search
						//---------
						for(int i=0;i<specialWord.Length;i++)
						{
							// Escapes the typed text so the regex matches it literally.
							SearchStr[LastIndex]=((string)SearchStr[LastIndex]).Replace(specialWord[i],changedspecialWord[i]);
						}

						// For example, search "foo" and replacement "bar" become
						// "(\t|^|[^a-zA-Z0-9_])foo(\t|$|[^a-zA-Z0-9_])" and "$1bar$2". The
						// captured neighbours are put back, so "x=foo;" becomes "x=bar;" while
						// "food" stays unchanged.
						SearchStr[LastIndex]="(\\t|^|[^a-zA-Z0-9_])"+SearchStr[LastIndex]+"(\\t|$|[^a-zA-Z0-9_])";
					}
				}
			}
		}

		//----------------------------------------------------------------------
		// 置き換え
		//----------------------------------------------------------------------
		private string ReplaceWord(string SearchStr,string ReplaceStr,eReplaceMethod ReplaceType,string lineText)
		{
			string Output;
			// Whole-word rules were already turned into regex patterns by ChangeSpecialWord, so
			// both methods share this path.
			if(ReplaceType==eReplaceMethod.eWord||ReplaceType==eReplaceMethod.eRegularExpress)
			{
				// 置き換え
				Regex reg = new Regex(SearchStr);
				// A new Regex is built on every call. An invalid pattern throws here, and
				// DoReplacement's catch ends the run.
				Output = reg.Replace(lineText, ReplaceStr);
			}
			else
			{
				// eUsaul uses String.Replace, which matches ordinally and replaces every
				// occurrence.
				Output = lineText.Replace(SearchStr, ReplaceStr);
			}
			// Returns the input text unchanged when nothing matched. WriteToResultFile relies on
			// that to detect a change.
			return Output;
		}
		//----------------------------------------------------------------------
		// Resultを出力
		//----------------------------------------------------------------------
		private bool WriteToResultFile(eSaveResultFormat IsSaveResult,uint LineNo,StreamWriter Result,string file_name,ref string lineText,
			string After,
			string SearchString,
			string ReplaceString,
			eReplaceMethod ReplaceType)
		{
			//-----------------
			// Result
			//-----------------
			bool isChanged=lineText!=After;
			// Unchanged lines write nothing, whatever format was chosen.
			if(isChanged==true)
			{
				// eNosave falls through both cases, so nothing is logged but the return value is
				// still computed.
				switch(IsSaveResult)
				{
					//-------
					// CSV
					//-------
					case	eSaveResultFormat.eSaveAsCSV:
					{
						string outputString;
						// For example: a.txt(3),"x=foo;","x=bar;". These are the path with its
						// line number, then the text before and after this single rule.
						outputString=file_name+"("+LineNo.ToString()+"),\""+lineText+"\",\""+After+"\"";
						
						// One CSV line per rule that changed a line, so a line changed by two
						// rules produces two rows.
						Result.WriteLine(outputString);
					}
					break;
					//-------
					// HTML
					//-------
					case	eSaveResultFormat.eSaveASHtml:
					{
						//----------
						// Start <tr>
						//----------
						Result.WriteLine("        <tr>");
						Result.WriteLine("          <td >");

						string outputString;
						// The cell links to the file path and shows it followed by the line
						// number.
						outputString="               <a href=\""+file_name+"\">"+file_name+" "+LineNo.ToString();

						Result.WriteLine(outputString);
						Result.WriteLine("          </td >");
						Result.WriteLine("          <td >");
						// Whole-word and regex rules write the before and after text without
						// highlighting.
						if(ReplaceType==eReplaceMethod.eWord)
						{
							outputString=
								"              "+lineText;
							Result.WriteLine(outputString);
							Result.WriteLine("          </td >");
							Result.WriteLine("          <td >");
							outputString=
								"              "+After;
							Result.WriteLine(outputString);
							Result.WriteLine("          </td >");
							//----------
							// end </tr>
							//----------
							Result.WriteLine("        </tr>");
						}
						else
						{
							if(ReplaceType==eReplaceMethod.eRegularExpress)
							{
								outputString=
									"              "+lineText;
								Result.WriteLine(outputString);
								Result.WriteLine("          </td >");
								Result.WriteLine("          <td >");
								outputString=
									"              "+After;
								Result.WriteLine(outputString);
								Result.WriteLine("          </td >");
								//----------
								// end </tr>
								//----------
								Result.WriteLine("        </tr>");
							}
							else
							{
								// Plain rules wrap each occurrence of the search text in red font
								// tags.
								outputString=
									"              "+lineText.Replace(SearchString,
									"<Font Color=Red>"
									+SearchString
									+"<Font Color=black>");
								Result.WriteLine(outputString);
								Result.WriteLine("          </td >");
								Result.WriteLine("          <td >");
								// With an empty replacement there is nothing to mark, so After is
								// written as it is.
								if(!string.IsNullOrEmpty(ReplaceString))
								{
									outputString=
										"              "+After.Replace(ReplaceString,
										"<Font Color=Red>"
										+ReplaceString
										+"<Font Color=black>");
								}
								else
								{
									outputString=
										"              "+After;
								}

								Result.WriteLine(outputString);
								Result.WriteLine("          </td >");
								//----------
								// end </tr>
								//----------
								Result.WriteLine("        </tr>");
							}
						}
					}
					break;
				}
			}
			//----------------
			// 次の置換え行に行く
			//----------------
			lineText=After;
			// Tells DoReplacement whether this rule changed the line.
			return isChanged;
		}


		/// <summary>
		/// Has a MatchEvaluator-shaped signature and wraps the matched text in red and black font
		/// tags.
		/// </summary>
		protected static string ReplcaeWord(Match mWord ) 
		{
			return "<Font Color=Red>"+mWord.ToString()+"<Font Color=black>";
		}
		//----------------------------------------------------------------------
		// 結果をファイルで出力
		//----------------------------------------------------------------------
		private eSaveResultFormat GetIfSaveResult(ref StreamWriter Result,ref string SaveResultFile)
		{
			// The result stays eNosave when the report checkbox is off.
			eSaveResultFormat IsSaveResult=eSaveResultFormat.eNosave;
			if(m_OutPutResultCheckBox.Checked)
			{
				// The checkbox is on but no path was given, so the run is refused and focus moves
				// to the path box.
				if(String.IsNullOrEmpty(m_OutResultFileDrop_DragTextBox.Text))
				{
					MessageBox.Show(Properties.Resources.MessageSaveFile,Properties.Resources.Error,
						MessageBoxButtons.OK,	MessageBoxIcon.Error);
					IsSaveResult=eSaveResultFormat.eError;
					m_OutResultFileDrop_DragTextBox.Focus();
					return IsSaveResult;
				}
				else
				{
					try
					{
						SaveResultFile=m_OutResultFileDrop_DragTextBox.Text;
						// append is false, so an earlier report at the same path is overwritten.
						// The report is written in UTF-8.
						Result=new StreamWriter(SaveResultFile,false,System.Text.Encoding.UTF8);

						//----------------
						// HTMLが必要
						//----------------
						string Extension=Path.GetExtension(SaveResultFile).ToUpper();
						if(Extension==(".HTML")
							||Extension==(".HTM"))
						{
							// The header row written here is closed off by DoReplacement's finally
							// block.
							IsSaveResult=eSaveResultFormat.eSaveASHtml;
							//----------
							// Start Writing
							//----------
							Result.WriteLine("<html>");
							Result.WriteLine("<head>");
							string outputString;
							outputString="    <title>"+Properties.Resources.htmlTitle+"</title>";
							Result.WriteLine(outputString);

							//-----------
							// 日本語エンコード
							//-----------
							Result.WriteLine("    <meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
							// Declares UTF-8 to match the writer's encoding.
							Result.WriteLine("</head>");
							Result.WriteLine("<body>");
							Result.WriteLine("    <table border=\"line\" >");
							Result.WriteLine("        <tr>");
							Result.WriteLine("          <td >");
							Result.WriteLine("              "+Properties.Resources.ResultFilePath);
							Result.WriteLine("          </td >");
							Result.WriteLine("          <td >");
							Result.WriteLine("              "+Properties.Resources.BeforeReplaceWord);
							Result.WriteLine("          </td >");
							Result.WriteLine("          <td >");
							Result.WriteLine("              "+Properties.Resources.AfterReplaceWord);
							Result.WriteLine("          </td >");
							//----------
							// end </tr>
							//----------
							Result.WriteLine("        </tr>");
						}
						else
						{
							// Any extension other than .html or .htm, such as .txt, gets CSV
							// output.
							IsSaveResult=eSaveResultFormat.eSaveAsCSV;
							// The header text comes from the resources. The data rows are written
							// by WriteToResultFile.
							Result.WriteLine(Properties.Resources.CSVHead);
						}
					}
					catch (System.Exception ex)
					{

						MessageBox.Show(ex.Message,Properties.Resources.Error,
							MessageBoxButtons.OK,	MessageBoxIcon.Error);
						// A failure to open or write the report cancels the whole run.
						IsSaveResult=eSaveResultFormat.eError;
					}
				}
			}
			return IsSaveResult;
		}
		//----------------------------------------------------------------------
		// 選択したファイルを追加
		//----------------------------------------------------------------------
		private void AddFilesButton_Click(object sender, System.EventArgs e)
		{
			// The dialog allows multiple selection. Picked files are added without being checked
			// against the file-kind patterns.
			if(m_FileListOpenFileDialog.ShowDialog()==DialogResult.OK)
			{
				//-----------------
				// ファイルを追加する
				//-----------------
				for(int i=0;i<m_FileListOpenFileDialog.FileNames.Length;i++)
				{
					// Each path becomes one unchecked item, so it is included in the run.
					ListViewItem new_item=new ListViewItem();
					new_item.Text=m_FileListOpenFileDialog.FileNames[i];
					m_FilelistView.Items.Add(new_item);
				}
			}
		}
		//----------------------------------------------------------------------
		// Drop対象に入る
		//----------------------------------------------------------------------
		private void FileList_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			//--------------------------
			// ドロップされたデータ形式を調べる
			//--------------------------
			if(e.Data.GetDataPresent(DataFormats.FileDrop) )
			{
				// Only file and folder drops show the copy cursor and reach FileList_DragDrop.
				e.Effect=DragDropEffects.Copy;
			}
			else
			{
				// Any other data is refused.
				e.Effect=DragDropEffects.None;
			}
		}

		//----------------------------------------------------------------------
		// DropしたFileListを回す
		//----------------------------------------------------------------------
		private void FileList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			//--------------------------
			// ドロップされたファイルを配列で取得する
			//--------------------------
			string[] fileNames =
				(string[])e.Data.GetData(DataFormats.FileDrop);

			// The same ';'-separated patterns as AddFolderButton_Click, applied only to dropped
			// folders.
			string[] file_kind=m_FileKindComboBox.Text.Split(new Char[] {';'});

			//--------------------------
			// ループを回す
			//--------------------------
			int NumDropped=fileNames.Length;
			// A drop can mix folders and files.
			for(int i=0;i<NumDropped;i++)
			{
				// A dropped folder is searched recursively once for each pattern.
				if(Directory.Exists(fileNames[i]))
				{
					for(int kind_i=0;kind_i<file_kind.Length;kind_i++)
					{

						string[] file_arry=Directory.GetFiles(  fileNames[i],
							file_kind[kind_i],
							System.IO.SearchOption.AllDirectories);

						//-------------------------------------
						// リストに追加
						//-------------------------------------
						for(int file_num=0;file_num<file_arry.Length;file_num++)
						{
							// Added as an unchecked item.
							ListViewItem new_item=new ListViewItem();
							new_item.Text=file_arry[file_num];
							m_FilelistView.Items.Add(new_item);

						}
					}

				}
				else if(	File.Exists(fileNames[i]))
				{
					// A dropped file is added even if it doesn't match any pattern.
					ListViewItem new_item=new ListViewItem();
					new_item.Text=fileNames[i];
					m_FilelistView.Items.Add(new_item);
				}

			}
		}
		//----------------------------------------------------------------------
		// FileList クリック
		//----------------------------------------------------------------------
		private void ClearFileListbutton_Click(object sender, System.EventArgs e)
		{
			// Removes every entry, checked or not.
			m_FilelistView.Items.Clear();
		}
		//----------------------------------------------------------------------
		// エンコードを追加
		//----------------------------------------------------------------------
		private void Form1_Load(object sender, System.EventArgs e)
		{
			// These are positions in the array returned by Encoding.GetEncodings(), not code
			// pages. A position not below that array's length (Mono's is shorter) is left out.
			int[] RegEncodeEnum=new int[]{139,138,79,23,24,26,39,40,101,123,124,125,126,127,25};


			//----------------------------
			// エンコードリストを作る
			//----------------------------
			EncodingInfo[] encodings=Encoding.GetEncodings();
			// Position i here is GetEncodings()[i]. Both m_EncodeIndexList and the registry store
			// these positions.
			m_EncodeList=new Encoding[encodings.Length];
			for(int EncodeList_Index=0;EncodeList_Index<encodings.Length;EncodeList_Index++)
			{
				// Built once per load and never changed later.
				m_EncodeList[EncodeList_Index]=encodings[EncodeList_Index].GetEncoding();
			}

			//----------------------------
			// 名前を登録
			//----------------------------
			for(int i=0;i<RegEncodeEnum.Length;i++)
			{
				// Skips any position past the end of the list.
				if(RegEncodeEnum[i]>=m_EncodeList.Length) continue;
				// Added to the index list before the combo item, keeping the pair aligned.
				m_EncodeIndexList.Add(RegEncodeEnum[i]);
				// Combo item i and m_EncodeIndexList[i] describe the same encoding, so both lists
				// must always change together.
				m_EncodeComboBox.Items.Add(m_EncodeList[RegEncodeEnum[i]].EncodingName);
			}
			//----------------------------
			// 初期値
			//----------------------------
			m_EncodeComboBox.SelectedIndex=0;
			//-------------------
			// 実行コマンド履歴読み込み
			//-------------------
			GetCommandHisToRegistry();
			// Selects the first file kind when there is one, whether it comes from the designer
			// items or from history.
			if(m_FileKindComboBox.Items.Count>0)
			{
				m_FileKindComboBox.SelectedIndex=0;
			}
			//-----------------
			// 置き換え方法
			//-----------------
			string[] stringArry={Properties.Resources.WordReplacement,Properties.Resources.RegularExpressions,Properties.Resources.NoWordRegular};			
			// The order of these names fixes keys 0, 1 and 2, which must match the order of
			// eReplaceMethod.
			int stringNum=stringArry.Length;
			for(int i=0;i<stringNum;i++)
			{
				// One row per method, with KeyColumn set to its position.
				DataRow newRecord= m_ReplaceMethodTable.NewRow();
				newRecord[m_ReplaceMethodKeyDataColumn]=i;
				newRecord[m_ReplaceMethodNameDataColumn]=stringArry[i];
				m_ReplaceMethodTable.Rows.Add(newRecord);

			}
			// Makes the set-all combo start on the first method, key 0.
			m_SetAllReplaceMethodDropDownComboBox1.SelectedIndex=0;


			//----------------------------
			// ToolTipを表示させる
			//----------------------------
			m_ToolTip.SetToolTip(m_SaveListButton,Properties.Resources.ToolTipSaveReplaceList);
			// Every tooltip text comes from the resources.
			m_ToolTip.SetToolTip(m_ExecuteButton,Properties.Resources.ToolTipStartExe);
			m_ToolTip.SetToolTip(m_AddFilesButton,Properties.Resources.ToolTipFile);
			m_ToolTip.SetToolTip(m_AddFolderButton,Properties.Resources.ToolTipFolder);
			m_ToolTip.SetToolTip(m_AutoOpenCheckBox,Properties.Resources.ToolTipOpenOutputResult);
			m_ToolTip.SetToolTip(m_ClearFileListButton,Properties.Resources.ToolTipClearFileList);
			m_ToolTip.SetToolTip(m_EncodeComboBox,Properties.Resources.ToolTipEncode);
			m_ToolTip.SetToolTip(m_ChangeAllUnitbutton,Properties.Resources.ToolTipReplaceMethodSet);
			m_ToolTip.SetToolTip(m_FileKindComboBox,Properties.Resources.ToolTipFileType);
			m_ToolTip.SetToolTip(m_ClearListButton,Properties.Resources.ToolTipClearReplaceMethod);
			m_ToolTip.SetToolTip(m_OtherEncodeButton,Properties.Resources.ToolTipEncodeOther);
			m_ToolTip.SetToolTip(m_LoadReplaceListButton,Properties.Resources.ToolTipLoadReplaceList);
			m_ToolTip.SetToolTip(m_OutPutResultCheckBox,Properties.Resources.ToolTipOutputResult);
			m_ToolTip.SetToolTip(m_OutResultButton,Properties.Resources.ToolTipOutputResultFileNameButton);
			m_ToolTip.SetToolTip(m_OutResultFileDrop_DragTextBox,Properties.Resources.ToolTipOutputResultFileName);
			// Sets the same control's tooltip a second time, with the same text.
			m_ToolTip.SetToolTip(m_OutPutResultCheckBox,Properties.Resources.ToolTipOutputResult);
			m_ToolTip.SetToolTip(m_FilelistView,Properties.Resources.ToolTipFileList);
			// The last tooltip set in this list.
			m_ToolTip.SetToolTip(m_DeleteButton,Properties.Resources.ToolTipDelMark);
		}
		
		//--------------------------------------------
		// OtherEncode
		//--------------------------------------------
		private void SetOtherEncodeButton_Click(object sender, System.EventArgs e)
		{
			// Opens the picker on the current encoding, or on position 0 when the list is empty,
			// and offers all of m_EncodeList.
			EncodeForm setForm=new EncodeForm(m_EncodeIndexList.Count==0?0:(int)m_EncodeIndexList[m_EncodeComboBox.SelectedIndex],
				m_EncodeList);

			//--------------------
			// 入力する
			//--------------------
			if(setForm.ShowDialog() ==DialogResult.OK)
			{

				// Appends the chosen encoding even if it is already in the list.
				m_EncodeComboBox.Items.Add(m_EncodeList[setForm.EncodeIndex].EncodingName);
				// Selects the new entry straight away.
				m_EncodeComboBox.SelectedIndex=m_EncodeComboBox.Items.Count-1;
				// Keeps the index list aligned with the item just added.
				m_EncodeIndexList.Add(setForm.EncodeIndex);
			}
		}


		//----------------------------------------------------------------------
		// 置換前に着たコマンド
		//----------------------------------------------------------------------
		private void GetCommandHisToRegistry()
		{
			// Opened read-only. Each key that was opened is closed on the way out.
			Microsoft.Win32.RegistryKey regKey=Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software");

			if(regKey!=null)
			{
				// Nothing is loaded before the first save, because this key only exists once one
				// has been made.
				Microsoft.Win32.RegistryKey appKey=regKey.OpenSubKey(Application.ProductName);
				if(appKey!=null)
				{
					// When the key is missing, the lists Form1_Load built stay as they are.
					Microsoft.Win32.RegistryKey encodeKey=appKey.OpenSubKey(M_ENCODE_REG_KEY);
					if(encodeKey!=null)
					{
						//----------------
						// Encode情報をセットする
						//----------------
						m_EncodeComboBox.Items.Clear();
						// Cleared together with the combo box so the two stay paired.
						m_EncodeIndexList.Clear();
						// A missing count reads as 0 and leaves both lists empty.
						int ItemNum		=(int)encodeKey.GetValue(M_ENCODE_NUM_REG_KEY,0);
						//------------------
						// エンコード追加
						//------------------
						for(int i=0;i<ItemNum;i++)
						{
							string EncodeString	=M_ENCODE_REG_KEY+i.ToString();
							// A missing entry reads as 0, which is the first encoding in
							// m_EncodeList.
							int encodeIndex		=(int)encodeKey.GetValue(EncodeString,0);
							m_EncodeIndexList.Add(encodeIndex);
							// Each saved position is looked up again in the current m_EncodeList.
							m_EncodeComboBox.Items.Add(m_EncodeList[encodeIndex].EncodingName);
						}
						//---------------
						// 今の值
						//---------------
						m_EncodeComboBox.SelectedIndex	=(int)encodeKey.GetValue(M_CURRENT_INDEX_REG_KEY,0);
						// Closed only after the selection has been restored.
						encodeKey.Close();
					}
					// Closes the application's key after the encoding key.
					appKey.Close();
				}
				// Closes the Software key last.
				regKey.Close();
			}
		}
		//----------------------------------------------------------------------
		// 置換えたコマンドをレジストリへ
		//----------------------------------------------------------------------
		private void SaveCommandHisToRegistry()
		{
			// Opened writable so the subkeys can be created.
			Microsoft.Win32.RegistryKey regKey=Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software",
				true);

			if(regKey!=null)
			{
				// CreateSubKey opens the key if it already exists, so the values are updated in
				// place.
				Microsoft.Win32.RegistryKey appKey=regKey.CreateSubKey(Application.ProductName);
				if(appKey!=null)
				{
					// The encoding list and the selection are written together under this one key.
					Microsoft.Win32.RegistryKey encodeKey=appKey.CreateSubKey(M_ENCODE_REG_KEY);
					if(encodeKey!=null)
					{
						//----------------
						// Encode情報をセットする
						//----------------
						for(int i=0;i<m_EncodeIndexList.Count;i++)
						{
							string EncodeString=M_ENCODE_REG_KEY+i.ToString();
							// Each int is stored as a DWORD value named EncodeKey0, EncodeKey1 and
							// so on.
							encodeKey.SetValue(EncodeString,m_EncodeIndexList[i]);
						}
						//----------------
						// 今の值
						//----------------
						encodeKey.SetValue(M_CURRENT_INDEX_REG_KEY,m_EncodeComboBox.SelectedIndex);
						//----------------
						// アイテム数
						//----------------
						encodeKey.SetValue(M_ENCODE_NUM_REG_KEY,
							m_EncodeIndexList.Count);
						// Closes the encoding key before its parent keys.
						encodeKey.Close();
					}
					// Closes the application's key.
					appKey.Close();
				}
				// Closes the Software key last.
				regKey.Close();
			}
		}

		//----------------------------------------------------------------------
		// ウィンドウが閉じられたとき
		//----------------------------------------------------------------------
		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			//------------------
			// 履歴を に追加する
			//------------------
			m_FileKindComboBox.AddHisToCombobox();
			// Saves the encoding list and its selection. The file-kind history is saved by the
			// combo box itself on the line above.
			SaveCommandHisToRegistry();
		}

		//----------------------------------------------------------------------
		// 置き換え前の文章に貼り付ける
		//----------------------------------------------------------------------
		private void ReplaceOrgToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Pastes clipboard lines into the Org word column.
			PasteClipBoardToTable(m_ReplaceTable,m_OrgWordColumn);
		}
		//----------------------------------------------------------------------
		// 置き換え後の文章に貼り付ける
		//----------------------------------------------------------------------
		private void ReplacePaste(object sender, System.EventArgs e)
		{

			// Pastes clipboard lines into the Replace Word column.
			PasteClipBoardToTable(m_ReplaceTable,m_ReplaceWordColumn);
		}

		//----------------------------------------------------------------------
		// クリップボードから貼り付ける
		//----------------------------------------------------------------------
		private void PasteClipBoardToTable(DataTable ViewDataTable ,DataColumn PasteDataColumn)
		{
			StringReader stringReader=null;
			try
			{
				//------------------------------
				// クリップボードの取得
				//------------------------------
				IDataObject iData = Clipboard.GetDataObject();
				// DataObject にテキストが格納されているかチェック
				if( iData != null && iData.GetDataPresent( DataFormats.Text))
				{
					// Non-text clipboard contents are ignored without any message.
					string ClipboardText =(iData.GetData( DataFormats.Text).ToString());
					// Rows that already exist are overwritten before any new rows are added.
					int Row_Max=ViewDataTable.Rows.Count;

					//------------------------------
					// StringReader を使用して文字列を1行ずつ読み込みながら
					// DataGridView に書き込む
					//------------------------------
					stringReader = new StringReader( ClipboardText );
					string	stringLineReader=null;
					int index=0;

					// Line k goes into row k. For example, three lines pasted into a two-row table
					// overwrite rows 0 and 1 and add one row. That row's other columns take their
					// defaults, " " and method 0.
					while (( stringLineReader = stringReader.ReadLine() ) != null )
					{

						if(index<Row_Max)
						{
							// Only the target column is replaced. The other columns keep their
							// values.
							ViewDataTable.Rows[index][PasteDataColumn]=stringLineReader;
						}
						else
						{
							DataRow new_row=ViewDataTable.NewRow();
							new_row[PasteDataColumn]=stringLineReader;
							ViewDataTable.Rows.Add(new_row);
						}
						// Moves on to the next row for the next pasted line.
						++index;

					}
				}
			}
			finally
			{
				if(stringReader!=null)
				{
					// Released even when reading the clipboard throws.
					stringReader.Close();
				}
			}

		}

		//----------------------------------------------------------------------
		// バージョン情報を表示する
		//----------------------------------------------------------------------
		private void VersionToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			VersionForm versionForm=new VersionForm();
			// Shown as a modal dialog.
			versionForm.ShowDialog();
		}


		//----------------------------------------------------------------------
		// 置き換えを中止する
		//----------------------------------------------------------------------
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			// Only a Yes sets the flag. The running loop notices it on its next DoEvents poll.
			if(MessageBox.Show(Properties.Resources.ConfirmToCancel,
				Properties.Resources.Information,MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
			{
				// Read by DoReplacement after the current rule.
				m_IsCancel=true;
			}
		}
		//----------------------------------------------------------------------
		//Replace Wordをクリア
		//----------------------------------------------------------------------
		private void ClearReplaceWordButton_Click(object sender, System.EventArgs e)
		{
			// Removes every rule. The method lookup table is not affected.
			m_ReplaceTable.Clear();
		}
		//----------------------------------------------------------------------
		// すべての置き換え方法変更
		//----------------------------------------------------------------------
		private void SetAllUnit()
		{
			int ReplaceAllNum=m_ReplaceTable.Rows.Count;
			for(int i=0;i<ReplaceAllNum;i++)
			{
				// The selected position is stored as the method key. This works because Form1_Load
				// gave each row a key equal to its position.
				m_ReplaceTable.Rows[i][m_ReplaceMethodColumn]=m_SetAllReplaceMethodDropDownComboBox1.SelectedIndex;
			}
		}

		//----------------------------------------------------------------------
		// 置き換え方法をすべて変更
		//----------------------------------------------------------------------
		private void SetAllUnitbutton_Click(object sender, System.EventArgs e)
		{
			// Applies the chosen method to every row, including rows that have no Org word.
			SetAllUnit();
		}


		//----------------------------------------------------------------------
		// 結果を出力
		//----------------------------------------------------------------------
		private void OutPutResultCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Disables the path, browse and auto-open controls while no report is wanted.
			m_OutResultPanel.Enabled=m_OutPutResultCheckBox.Checked;
		}

		//----------------------------------------------------------------------
		// 結果ファイル名
		//----------------------------------------------------------------------
		private void OutResultButton_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog=new SaveFileDialog();
			//----------------
			// フィルターの設定
			//----------------
			saveFileDialog.Title=Properties.Resources.SaveDlgTitle;
			// Which filter the user picks doesn't matter. GetIfSaveResult chooses the format from
			// the file's extension.
			saveFileDialog.Filter="HTML File|*.html;*.htm|CSV File|*.csv";

			if(	String.IsNullOrEmpty(m_OutResultFileDrop_DragTextBox.Text))
			{
				// Starts with an HTML name when no path has been set yet.
				saveFileDialog.FileName="*.html";
			}
			else
			{
				// Otherwise the dialog opens on the current path.
				saveFileDialog.FileName=m_OutResultFileDrop_DragTextBox.Text;
			}
			//--------------------
			// 保存する
			//--------------------
			if(saveFileDialog.ShowDialog() ==DialogResult.OK)
			{
				// A cancelled dialog leaves the path as it was.
				m_OutResultFileDrop_DragTextBox.Text=saveFileDialog.FileName;
			}
		}
		//------------------------
		// ヘルプを表示する
		//------------------------
		private void HelpToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			string startupPath=Application.StartupPath;
			// Help files are looked for in a Properties folder beside the program.
			string findingPath=Path.DirectorySeparatorChar+"Properties"+Path.DirectorySeparatorChar;

			string nowCulture;
			// The LCIDs listed first select "ja" and the next group selects "zh". Any other
			// culture falls back to "en".
			switch(Thread.CurrentThread.CurrentUICulture.LCID)
			{
				case 17:
				case 1041:
					{
						nowCulture="ja";
						break;
					}
				case	2052:
				case	1028:
				case	3076:
				case	4100:
				case	4:
				case	5124:
				case	30724:
				case	31748:
					{
						nowCulture="zh";
						break;
					}
				default:
					{
						nowCulture="en";
						break;
					}

			}
			// For example, "ja" gives <StartupPath>/Properties/jaHelp.pdf.
			string findingFile=startupPath+findingPath+nowCulture+"Help.pdf";
			// If no help file exists for the culture, nothing happens.
			if(File.Exists(findingFile)==true)
			{
				OpenDocument(findingFile);
			}
		}

		//------------------------
		// ファイルを開く
		//------------------------
		private static void OpenDocument(string path)
		{
			// Mono's Process.Start of a document fails on Unix, so xdg-open opens it there.
			if(Environment.OSVersion.Platform==PlatformID.Unix)
			{
				// The path is quoted so that spaces stay inside a single argument.
				Process.Start("xdg-open","\""+path+"\"");
			}
			else
			{
				// Opens the document with its associated application.
				Process.Start(path);
			}
		}

		/// <summary>
		/// Every cell shows the same tooltip text.
		/// </summary>
		private void ReplaceDataGridView_CellToolTipTextNeeded(object sender, System.Windows.Forms.DataGridViewCellToolTipTextNeededEventArgs e)
		{
			e.ToolTipText=Properties.Resources.ToolTipReplaceMethodList;
		}


		//----------------------------------------------------------------------
		// マーキンされたものを削除
		//----------------------------------------------------------------------
		private void DeleteButton_Click(object sender, System.EventArgs e)
		{
			// Walks backwards so that RemoveAt doesn't shift items that haven't been visited yet.
			// For example, with items 1 and 2 checked, removing 2 first leaves index 1 still
			// pointing at the right item.
			for(int file_num=m_FilelistView.Items.Count-1;file_num>=0;file_num--)
			{
				if(m_FilelistView.Items[file_num].Checked==true)
				{
					m_FilelistView.Items.RemoveAt(file_num);
				}
			}
		}

		//----------------------------------------------------------------------
		// Replace Word Drag Enter
		//----------------------------------------------------------------------
		private void ReplaceDataGridView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			//--------------------------
			// ドロップされたデータ形式を調べる
			//--------------------------
			if(e.Data.GetDataPresent(DataFormats.FileDrop) )
			{
				// Accepts file drops only.
				e.Effect=DragDropEffects.Copy;
			}
			else
			{
				// Refuses any other kind of data.
				e.Effect=DragDropEffects.None;
			}
		}

		//----------------------------------------------------------------------
		// Replace Word Drag Drop
		//----------------------------------------------------------------------
		private void ReplaceDataGridView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				//--------------------------
				// ドロップされたファイルを配列で取得する
				//--------------------------
				string[] fileNames =(string[])e.Data.GetData(DataFormats.FileDrop);
				// Only the first dropped file is loaded.
				if(fileNames.Length>0)
				{
					// Clearing first means the file replaces the rules instead of being added to
					// them.
					m_ReplaceTable.Rows.Clear();
					// A bad file shows an error, and the table stays empty.
					m_ReplaceTable.ReadXml(fileNames[0]);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,Properties.Resources.Error,
					MessageBoxButtons.OK,	MessageBoxIcon.Error);
			}
		}

		//----------------------------------------------------------------------
		// 使用されているリソースの後処理
		//----------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			// Frees the components the designer put in the container, such as the tooltip and the
			// context menu.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// The base class then disposes the form's controls.
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// Designer layout. Column1 maps the int method column onto m_ReplaceMethodTable's names
		/// through KeyColumn. The file-kind combo keeps up to 100 history entries under "FileKind".
		/// The grid is bound to ReplaceTable only after the DataSet's EndInit.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplaceWordForm));
			this.m_SplitContainer1 = new System.Windows.Forms.SplitContainer();
			this.m_FileListGroupBox = new System.Windows.Forms.GroupBox();
			this.m_FilelistView = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.FileKindGroupBox = new System.Windows.Forms.GroupBox();
			this.m_DeleteButton = new System.Windows.Forms.Button();
			this.m_EncodeGroupBox = new System.Windows.Forms.GroupBox();
			this.m_OtherEncodeButton = new System.Windows.Forms.Button();
			this.m_EncodeComboBox = new DropDownComboBox();
			this.m_ClearFileListButton = new System.Windows.Forms.Button();
			this.m_FileKindComboBox = new HistoryCombobox();
			this.m_AddFilesButton = new System.Windows.Forms.Button();
			this.m_AddFolderButton = new System.Windows.Forms.Button();
			this.m_ReplaceMethodSettingPanel = new System.Windows.Forms.Panel();
			this.m_ReplaceDataGridView = new DataGridViewClass();
			this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_DataSet = new System.Data.DataSet();
			this.m_ReplaceTable = new System.Data.DataTable();
			this.m_OrgWordColumn = new System.Data.DataColumn();
			this.m_ReplaceWordColumn = new System.Data.DataColumn();
			this.m_ReplaceMethodColumn = new System.Data.DataColumn();
			this.m_ReplaceMethodTable = new System.Data.DataTable();
			this.m_ReplaceMethodKeyDataColumn = new System.Data.DataColumn();
			this.m_ReplaceMethodNameDataColumn = new System.Data.DataColumn();
			this.dataTable1 = new System.Data.DataTable();
			this.m_ExcludeDataColumn = new System.Data.DataColumn();
			this.m_FileNameDataColumn = new System.Data.DataColumn();
			this.orgWordDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.replaceWordDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_PasteOrgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_PasteReplaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.m_progressBarUserControl = new PictureInforList.ProgressBarUserControl();
			this.m_Exepanel = new System.Windows.Forms.Panel();
			this.m_SaveLoadPanel = new System.Windows.Forms.Panel();
			this.m_OutResultPanel = new System.Windows.Forms.Panel();
			this.m_OutResultButton = new System.Windows.Forms.Button();
			this.m_AutoOpenCheckBox = new System.Windows.Forms.CheckBox();
			this.m_OutResultFileDrop_DragTextBox = new Drop_DragTextBox();
			this.m_ReplaceMethodGroupBox = new System.Windows.Forms.GroupBox();
			this.m_SetAllReplaceMethodDropDownComboBox1 = new DropDownComboBox();
			this.m_ChangeAllUnitbutton = new System.Windows.Forms.Button();
			this.m_OutPutResultCheckBox = new System.Windows.Forms.CheckBox();
			this.m_ClearListButton = new System.Windows.Forms.Button();
			this.m_SaveListButton = new System.Windows.Forms.Button();
			this.m_LoadReplaceListButton = new System.Windows.Forms.Button();
			this.m_ExecuteButton = new System.Windows.Forms.Button();
			this.m_CancelButton = new System.Windows.Forms.Button();
			this.m_FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.m_SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.m_OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.m_FileListOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_MenuStrip = new System.Windows.Forms.MenuStrip();
			this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.versionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.m_SplitContainer1)).BeginInit();
			this.m_SplitContainer1.Panel1.SuspendLayout();
			this.m_SplitContainer1.Panel2.SuspendLayout();
			this.m_SplitContainer1.SuspendLayout();
			this.m_FileListGroupBox.SuspendLayout();
			this.FileKindGroupBox.SuspendLayout();
			this.m_EncodeGroupBox.SuspendLayout();
			this.m_ReplaceMethodSettingPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ReplaceDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ReplaceTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ReplaceMethodTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			this.m_ContextMenuStrip.SuspendLayout();
			this.m_Exepanel.SuspendLayout();
			this.m_SaveLoadPanel.SuspendLayout();
			this.m_OutResultPanel.SuspendLayout();
			this.m_ReplaceMethodGroupBox.SuspendLayout();
			this.m_MenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_SplitContainer1
			// 
			this.m_SplitContainer1.AllowDrop = true;
			resources.ApplyResources(this.m_SplitContainer1, "m_SplitContainer1");
			this.m_SplitContainer1.Name = "m_SplitContainer1";
			// 
			// m_SplitContainer1.Panel1
			// 
			this.m_SplitContainer1.Panel1.AllowDrop = true;
			this.m_SplitContainer1.Panel1.Controls.Add(this.m_FileListGroupBox);
			this.m_SplitContainer1.Panel1.Controls.Add(this.FileKindGroupBox);
			// 
			// m_SplitContainer1.Panel2
			// 
			this.m_SplitContainer1.Panel2.AllowDrop = true;
			this.m_SplitContainer1.Panel2.Controls.Add(this.m_ReplaceMethodSettingPanel);
			this.m_SplitContainer1.Panel2.Controls.Add(this.m_Exepanel);
			// 
			// m_FileListGroupBox
			// 
			this.m_FileListGroupBox.Controls.Add(this.m_FilelistView);
			resources.ApplyResources(this.m_FileListGroupBox, "m_FileListGroupBox");
			this.m_FileListGroupBox.Name = "m_FileListGroupBox";
			this.m_FileListGroupBox.TabStop = false;
			// 
			// m_FilelistView
			// 
			this.m_FilelistView.AllowDrop = true;
			this.m_FilelistView.CheckBoxes = true;
			this.m_FilelistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader2});
			resources.ApplyResources(this.m_FilelistView, "m_FilelistView");
			this.m_FilelistView.FullRowSelect = true;
			this.m_FilelistView.GridLines = true;
			this.m_FilelistView.HideSelection = false;
			this.m_FilelistView.Name = "m_FilelistView";
			this.m_FilelistView.UseCompatibleStateImageBehavior = false;
			this.m_FilelistView.View = System.Windows.Forms.View.Details;
			this.m_FilelistView.DragDrop += new System.Windows.Forms.DragEventHandler(this.FileList_DragDrop);
			this.m_FilelistView.DragEnter += new System.Windows.Forms.DragEventHandler(this.FileList_DragEnter);
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// FileKindGroupBox
			// 
			this.FileKindGroupBox.Controls.Add(this.m_DeleteButton);
			this.FileKindGroupBox.Controls.Add(this.m_EncodeGroupBox);
			this.FileKindGroupBox.Controls.Add(this.m_ClearFileListButton);
			this.FileKindGroupBox.Controls.Add(this.m_FileKindComboBox);
			this.FileKindGroupBox.Controls.Add(this.m_AddFilesButton);
			this.FileKindGroupBox.Controls.Add(this.m_AddFolderButton);
			resources.ApplyResources(this.FileKindGroupBox, "FileKindGroupBox");
			this.FileKindGroupBox.Name = "FileKindGroupBox";
			this.FileKindGroupBox.TabStop = false;
			// 
			// m_DeleteButton
			// 
			resources.ApplyResources(this.m_DeleteButton, "m_DeleteButton");
			this.m_DeleteButton.Name = "m_DeleteButton";
			this.m_DeleteButton.UseVisualStyleBackColor = true;
			this.m_DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
			// 
			// m_EncodeGroupBox
			// 
			this.m_EncodeGroupBox.Controls.Add(this.m_OtherEncodeButton);
			this.m_EncodeGroupBox.Controls.Add(this.m_EncodeComboBox);
			resources.ApplyResources(this.m_EncodeGroupBox, "m_EncodeGroupBox");
			this.m_EncodeGroupBox.Name = "m_EncodeGroupBox";
			this.m_EncodeGroupBox.TabStop = false;
			// 
			// m_OtherEncodeButton
			// 
			resources.ApplyResources(this.m_OtherEncodeButton, "m_OtherEncodeButton");
			this.m_OtherEncodeButton.Name = "m_OtherEncodeButton";
			this.m_OtherEncodeButton.UseVisualStyleBackColor = true;
			this.m_OtherEncodeButton.Click += new System.EventHandler(this.SetOtherEncodeButton_Click);
			// 
			// m_EncodeComboBox
			// 
			this.m_EncodeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_EncodeComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.m_EncodeComboBox, "m_EncodeComboBox");
			this.m_EncodeComboBox.Name = "m_EncodeComboBox";
			// 
			// m_ClearFileListButton
			// 
			resources.ApplyResources(this.m_ClearFileListButton, "m_ClearFileListButton");
			this.m_ClearFileListButton.Name = "m_ClearFileListButton";
			this.m_ClearFileListButton.UseVisualStyleBackColor = true;
			this.m_ClearFileListButton.Click += new System.EventHandler(this.ClearFileListbutton_Click);
			// 
			// m_FileKindComboBox
			// 
			this.m_FileKindComboBox.FormattingEnabled = true;
			this.m_FileKindComboBox.HistoryRegKeyName = "FileKind";
			this.m_FileKindComboBox.HistoryRegNum = 100;
			this.m_FileKindComboBox.Items.AddRange(new object[] {
				resources.GetString("m_FileKindComboBox.Items"),
				resources.GetString("m_FileKindComboBox.Items1"),
				resources.GetString("m_FileKindComboBox.Items2"),
				resources.GetString("m_FileKindComboBox.Items3"),
				resources.GetString("m_FileKindComboBox.Items4"),
				resources.GetString("m_FileKindComboBox.Items5"),
				resources.GetString("m_FileKindComboBox.Items6")});
			resources.ApplyResources(this.m_FileKindComboBox, "m_FileKindComboBox");
			this.m_FileKindComboBox.Name = "m_FileKindComboBox";
			// 
			// m_AddFilesButton
			// 
			resources.ApplyResources(this.m_AddFilesButton, "m_AddFilesButton");
			this.m_AddFilesButton.Name = "m_AddFilesButton";
			this.m_AddFilesButton.UseVisualStyleBackColor = true;
			this.m_AddFilesButton.Click += new System.EventHandler(this.AddFilesButton_Click);
			// 
			// m_AddFolderButton
			// 
			resources.ApplyResources(this.m_AddFolderButton, "m_AddFolderButton");
			this.m_AddFolderButton.Name = "m_AddFolderButton";
			this.m_AddFolderButton.UseVisualStyleBackColor = true;
			this.m_AddFolderButton.Click += new System.EventHandler(this.AddFolderButton_Click);
			// 
			// m_ReplaceMethodSettingPanel
			// 
			this.m_ReplaceMethodSettingPanel.Controls.Add(this.m_ReplaceDataGridView);
			this.m_ReplaceMethodSettingPanel.Controls.Add(this.m_progressBarUserControl);
			resources.ApplyResources(this.m_ReplaceMethodSettingPanel, "m_ReplaceMethodSettingPanel");
			this.m_ReplaceMethodSettingPanel.Name = "m_ReplaceMethodSettingPanel";
			// 
			// m_ReplaceDataGridView
			// 
			this.m_ReplaceDataGridView.AllowDrop = true;
			this.m_ReplaceDataGridView.AutoGenerateColumns = false;
			this.m_ReplaceDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_ReplaceDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column1,
				this.orgWordDataGridViewTextBoxColumn,
				this.replaceWordDataGridViewTextBoxColumn});
			this.m_ReplaceDataGridView.ContextMenuStrip = this.m_ContextMenuStrip;
			resources.ApplyResources(this.m_ReplaceDataGridView, "m_ReplaceDataGridView");
			this.m_ReplaceDataGridView.Name = "m_ReplaceDataGridView";
			this.m_ReplaceDataGridView.RowTemplate.Height = 21;
			this.m_ReplaceDataGridView.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.ReplaceDataGridView_CellToolTipTextNeeded);
			this.m_ReplaceDataGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ReplaceDataGridView_DragDrop);
			this.m_ReplaceDataGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ReplaceDataGridView_DragEnter);
			// 
			// Column1
			// 
			this.Column1.CellTemplate = new ComboBoxCellClass();
			this.Column1.DataPropertyName = "ReplaceMethodColumn";
			this.Column1.DataSource = this.m_ReplaceMethodTable;
			this.Column1.DisplayMember = "ReplaceMethodNameColumn";
			resources.ApplyResources(this.Column1, "Column1");
			this.Column1.Name = "Column1";
			this.Column1.ValueMember = "KeyColumn";
			// 
			// m_DataSet
			// 
			this.m_DataSet.DataSetName = "ReplaceDataSet";
			this.m_DataSet.Locale = new System.Globalization.CultureInfo("");
			this.m_DataSet.Tables.AddRange(new System.Data.DataTable[] {
				this.m_ReplaceTable,
				this.m_ReplaceMethodTable,
				this.dataTable1});
			// 
			// m_ReplaceTable
			// 
			this.m_ReplaceTable.Columns.AddRange(new System.Data.DataColumn[] {
				this.m_OrgWordColumn,
				this.m_ReplaceWordColumn,
				this.m_ReplaceMethodColumn});
			this.m_ReplaceTable.TableName = "ReplaceTable";
			// 
			// m_OrgWordColumn
			// 
			this.m_OrgWordColumn.Caption = "Org word";
			this.m_OrgWordColumn.ColumnName = "Org word";
			this.m_OrgWordColumn.DefaultValue = " ";
			// 
			// m_ReplaceWordColumn
			// 
			this.m_ReplaceWordColumn.ColumnName = "Replace Word";
			// 
			// m_ReplaceMethodColumn
			// 
			this.m_ReplaceMethodColumn.ColumnName = "ReplaceMethodColumn";
			this.m_ReplaceMethodColumn.DataType = typeof(int);
			this.m_ReplaceMethodColumn.DefaultValue = 0;
			// 
			// m_ReplaceMethodTable
			// 
			this.m_ReplaceMethodTable.Columns.AddRange(new System.Data.DataColumn[] {
				this.m_ReplaceMethodKeyDataColumn,
				this.m_ReplaceMethodNameDataColumn});
			this.m_ReplaceMethodTable.Constraints.AddRange(new System.Data.Constraint[] {
				new System.Data.UniqueConstraint("Constraint1", new string[] {
					"KeyColumn"}, false)});
			this.m_ReplaceMethodTable.TableName = "ReplaceMethod";
			// 
			// m_ReplaceMethodKeyDataColumn
			// 
			this.m_ReplaceMethodKeyDataColumn.AllowDBNull = false;
			this.m_ReplaceMethodKeyDataColumn.ColumnName = "KeyColumn";
			this.m_ReplaceMethodKeyDataColumn.DataType = typeof(int);
			this.m_ReplaceMethodKeyDataColumn.DefaultValue = 0;
			// 
			// m_ReplaceMethodNameDataColumn
			// 
			this.m_ReplaceMethodNameDataColumn.ColumnName = "ReplaceMethodNameColumn";
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
				this.m_ExcludeDataColumn,
				this.m_FileNameDataColumn});
			this.dataTable1.TableName = "FileTable";
			// 
			// m_ExcludeDataColumn
			// 
			this.m_ExcludeDataColumn.Caption = "Exclude";
			this.m_ExcludeDataColumn.ColumnName = "Exclude";
			this.m_ExcludeDataColumn.DataType = typeof(bool);
			// 
			// m_FileNameDataColumn
			// 
			this.m_FileNameDataColumn.Caption = "File Name";
			this.m_FileNameDataColumn.ColumnName = "File Name";
			// 
			// orgWordDataGridViewTextBoxColumn
			// 
			this.orgWordDataGridViewTextBoxColumn.DataPropertyName = "Org word";
			resources.ApplyResources(this.orgWordDataGridViewTextBoxColumn, "orgWordDataGridViewTextBoxColumn");
			this.orgWordDataGridViewTextBoxColumn.Name = "orgWordDataGridViewTextBoxColumn";
			// 
			// replaceWordDataGridViewTextBoxColumn
			// 
			this.replaceWordDataGridViewTextBoxColumn.DataPropertyName = "Replace Word";
			resources.ApplyResources(this.replaceWordDataGridViewTextBoxColumn, "replaceWordDataGridViewTextBoxColumn");
			this.replaceWordDataGridViewTextBoxColumn.Name = "replaceWordDataGridViewTextBoxColumn";
			// 
			// m_ContextMenuStrip
			// 
			this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.m_PasteOrgToolStripMenuItem,
				this.m_PasteReplaceToolStripMenuItem});
			this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
			resources.ApplyResources(this.m_ContextMenuStrip, "m_ContextMenuStrip");
			// 
			// m_PasteOrgToolStripMenuItem
			// 
			this.m_PasteOrgToolStripMenuItem.Name = "m_PasteOrgToolStripMenuItem";
			resources.ApplyResources(this.m_PasteOrgToolStripMenuItem, "m_PasteOrgToolStripMenuItem");
			this.m_PasteOrgToolStripMenuItem.Click += new System.EventHandler(this.ReplaceOrgToolStripMenuItem_Click);
			// 
			// m_PasteReplaceToolStripMenuItem
			// 
			this.m_PasteReplaceToolStripMenuItem.Name = "m_PasteReplaceToolStripMenuItem";
			resources.ApplyResources(this.m_PasteReplaceToolStripMenuItem, "m_PasteReplaceToolStripMenuItem");
			this.m_PasteReplaceToolStripMenuItem.Click += new System.EventHandler(this.ReplacePaste);
			// 
			// m_progressBarUserControl
			// 
			resources.ApplyResources(this.m_progressBarUserControl, "m_progressBarUserControl");
			this.m_progressBarUserControl.FinishProgressNum = ((uint)(0u));
			this.m_progressBarUserControl.Name = "m_progressBarUserControl";
			this.m_progressBarUserControl.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.m_progressBarUserControl.TotalProgressNum = ((uint)(1u));
			// 
			// m_Exepanel
			// 
			this.m_Exepanel.Controls.Add(this.m_SaveLoadPanel);
			this.m_Exepanel.Controls.Add(this.m_CancelButton);
			resources.ApplyResources(this.m_Exepanel, "m_Exepanel");
			this.m_Exepanel.Name = "m_Exepanel";
			// 
			// m_SaveLoadPanel
			// 
			this.m_SaveLoadPanel.Controls.Add(this.m_OutResultPanel);
			this.m_SaveLoadPanel.Controls.Add(this.m_ReplaceMethodGroupBox);
			this.m_SaveLoadPanel.Controls.Add(this.m_OutPutResultCheckBox);
			this.m_SaveLoadPanel.Controls.Add(this.m_ClearListButton);
			this.m_SaveLoadPanel.Controls.Add(this.m_SaveListButton);
			this.m_SaveLoadPanel.Controls.Add(this.m_LoadReplaceListButton);
			this.m_SaveLoadPanel.Controls.Add(this.m_ExecuteButton);
			resources.ApplyResources(this.m_SaveLoadPanel, "m_SaveLoadPanel");
			this.m_SaveLoadPanel.Name = "m_SaveLoadPanel";
			// 
			// m_OutResultPanel
			// 
			this.m_OutResultPanel.Controls.Add(this.m_OutResultButton);
			this.m_OutResultPanel.Controls.Add(this.m_AutoOpenCheckBox);
			this.m_OutResultPanel.Controls.Add(this.m_OutResultFileDrop_DragTextBox);
			resources.ApplyResources(this.m_OutResultPanel, "m_OutResultPanel");
			this.m_OutResultPanel.Name = "m_OutResultPanel";
			// 
			// m_OutResultButton
			// 
			resources.ApplyResources(this.m_OutResultButton, "m_OutResultButton");
			this.m_OutResultButton.Name = "m_OutResultButton";
			this.m_OutResultButton.UseVisualStyleBackColor = true;
			this.m_OutResultButton.Click += new System.EventHandler(this.OutResultButton_Click);
			// 
			// m_AutoOpenCheckBox
			// 
			resources.ApplyResources(this.m_AutoOpenCheckBox, "m_AutoOpenCheckBox");
			this.m_AutoOpenCheckBox.Checked = true;
			this.m_AutoOpenCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_AutoOpenCheckBox.Name = "m_AutoOpenCheckBox";
			this.m_AutoOpenCheckBox.UseVisualStyleBackColor = true;
			// 
			// m_OutResultFileDrop_DragTextBox
			// 
			this.m_OutResultFileDrop_DragTextBox.AllowDrop = true;
			resources.ApplyResources(this.m_OutResultFileDrop_DragTextBox, "m_OutResultFileDrop_DragTextBox");
			this.m_OutResultFileDrop_DragTextBox.Name = "m_OutResultFileDrop_DragTextBox";
			// 
			// m_ReplaceMethodGroupBox
			// 
			this.m_ReplaceMethodGroupBox.Controls.Add(this.m_SetAllReplaceMethodDropDownComboBox1);
			this.m_ReplaceMethodGroupBox.Controls.Add(this.m_ChangeAllUnitbutton);
			resources.ApplyResources(this.m_ReplaceMethodGroupBox, "m_ReplaceMethodGroupBox");
			this.m_ReplaceMethodGroupBox.Name = "m_ReplaceMethodGroupBox";
			this.m_ReplaceMethodGroupBox.TabStop = false;
			// 
			// m_SetAllReplaceMethodDropDownComboBox1
			// 
			this.m_SetAllReplaceMethodDropDownComboBox1.DataSource = this.m_ReplaceMethodTable;
			this.m_SetAllReplaceMethodDropDownComboBox1.DisplayMember = "ReplaceMethodNameColumn";
			this.m_SetAllReplaceMethodDropDownComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_SetAllReplaceMethodDropDownComboBox1.FormattingEnabled = true;
			resources.ApplyResources(this.m_SetAllReplaceMethodDropDownComboBox1, "m_SetAllReplaceMethodDropDownComboBox1");
			this.m_SetAllReplaceMethodDropDownComboBox1.Name = "m_SetAllReplaceMethodDropDownComboBox1";
			this.m_SetAllReplaceMethodDropDownComboBox1.ValueMember = "KeyColumn";
			// 
			// m_ChangeAllUnitbutton
			// 
			resources.ApplyResources(this.m_ChangeAllUnitbutton, "m_ChangeAllUnitbutton");
			this.m_ChangeAllUnitbutton.Name = "m_ChangeAllUnitbutton";
			this.m_ChangeAllUnitbutton.UseVisualStyleBackColor = true;
			this.m_ChangeAllUnitbutton.Click += new System.EventHandler(this.SetAllUnitbutton_Click);
			// 
			// m_OutPutResultCheckBox
			// 
			resources.ApplyResources(this.m_OutPutResultCheckBox, "m_OutPutResultCheckBox");
			this.m_OutPutResultCheckBox.Checked = true;
			this.m_OutPutResultCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_OutPutResultCheckBox.Name = "m_OutPutResultCheckBox";
			this.m_OutPutResultCheckBox.UseVisualStyleBackColor = true;
			this.m_OutPutResultCheckBox.CheckedChanged += new System.EventHandler(this.OutPutResultCheckBox_CheckedChanged);
			// 
			// m_ClearListButton
			// 
			resources.ApplyResources(this.m_ClearListButton, "m_ClearListButton");
			this.m_ClearListButton.Name = "m_ClearListButton";
			this.m_ClearListButton.UseVisualStyleBackColor = true;
			this.m_ClearListButton.Click += new System.EventHandler(this.ClearReplaceWordButton_Click);
			// 
			// m_SaveListButton
			// 
			resources.ApplyResources(this.m_SaveListButton, "m_SaveListButton");
			this.m_SaveListButton.Name = "m_SaveListButton";
			this.m_SaveListButton.UseVisualStyleBackColor = true;
			this.m_SaveListButton.Click += new System.EventHandler(this.SaveXMLButton_Click);
			// 
			// m_LoadReplaceListButton
			// 
			resources.ApplyResources(this.m_LoadReplaceListButton, "m_LoadReplaceListButton");
			this.m_LoadReplaceListButton.Name = "m_LoadReplaceListButton";
			this.m_LoadReplaceListButton.UseVisualStyleBackColor = true;
			this.m_LoadReplaceListButton.Click += new System.EventHandler(this.LoadXmlButton_Click);
			// 
			// m_ExecuteButton
			// 
			resources.ApplyResources(this.m_ExecuteButton, "m_ExecuteButton");
			this.m_ExecuteButton.Name = "m_ExecuteButton";
			this.m_ExecuteButton.UseVisualStyleBackColor = true;
			this.m_ExecuteButton.Click += new System.EventHandler(this.ExeButton_Click);
			// 
			// m_CancelButton
			// 
			resources.ApplyResources(this.m_CancelButton, "m_CancelButton");
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			this.m_CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// m_FolderBrowserDialog
			// 
			this.m_FolderBrowserDialog.ShowNewFolderButton = false;
			// 
			// m_SaveFileDialog
			// 
			resources.ApplyResources(this.m_SaveFileDialog, "m_SaveFileDialog");
			// 
			// m_OpenFileDialog
			// 
			resources.ApplyResources(this.m_OpenFileDialog, "m_OpenFileDialog");
			// 
			// m_FileListOpenFileDialog
			// 
			resources.ApplyResources(this.m_FileListOpenFileDialog, "m_FileListOpenFileDialog");
			this.m_FileListOpenFileDialog.Multiselect = true;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "Org word";
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Replace Word";
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// m_MenuStrip
			// 
			this.m_MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.versionToolStripMenuItem});
			resources.ApplyResources(this.m_MenuStrip, "m_MenuStrip");
			this.m_MenuStrip.Name = "m_MenuStrip";
			// 
			// versionToolStripMenuItem
			// 
			this.versionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.helpToolStripMenuItem,
				this.versionToolStripMenuItem1});
			this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
			resources.ApplyResources(this.versionToolStripMenuItem, "versionToolStripMenuItem");
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.HelpToolStripMenuItem_Click);
			// 
			// versionToolStripMenuItem1
			// 
			this.versionToolStripMenuItem1.Name = "versionToolStripMenuItem1";
			resources.ApplyResources(this.versionToolStripMenuItem1, "versionToolStripMenuItem1");
			this.versionToolStripMenuItem1.Click += new System.EventHandler(this.VersionToolStripMenuItem1_Click);
			// 
			// ReplaceWordForm
			// 
			this.AllowDrop = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_SplitContainer1);
			this.Controls.Add(this.m_MenuStrip);
			this.Name = "ReplaceWordForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.m_SplitContainer1.Panel1.ResumeLayout(false);
			this.m_SplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_SplitContainer1)).EndInit();
			this.m_SplitContainer1.ResumeLayout(false);
			this.m_FileListGroupBox.ResumeLayout(false);
			this.FileKindGroupBox.ResumeLayout(false);
			this.m_EncodeGroupBox.ResumeLayout(false);
			this.m_ReplaceMethodSettingPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_ReplaceDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).EndInit();
			this.m_ReplaceDataGridView.DataMember = "ReplaceTable";
			this.m_ReplaceDataGridView.DataSource = this.m_DataSet;
			((System.ComponentModel.ISupportInitialize)(this.m_ReplaceTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_ReplaceMethodTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			this.m_ContextMenuStrip.ResumeLayout(false);
			this.m_Exepanel.ResumeLayout(false);
			this.m_SaveLoadPanel.ResumeLayout(false);
			this.m_SaveLoadPanel.PerformLayout();
			this.m_OutResultPanel.ResumeLayout(false);
			this.m_OutResultPanel.PerformLayout();
			this.m_ReplaceMethodGroupBox.ResumeLayout(false);
			this.m_MenuStrip.ResumeLayout(false);
			this.m_MenuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
