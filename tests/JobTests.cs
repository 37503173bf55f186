/*
 * Drives the main replace window through each user action and checks the state it leaves. The
 * actions are the lists filled at start and adding, dropping and deleting files. They include
 * editing, pasting, saving and loading the replace list, and running and cancelling a replacement
 * with its result file. The rest are the encoding and file-kind histories kept across restarts,
 * plus the version and help items and tooltips. Each test gets a fresh window, temporary folder
 * and cleared settings from WindowTest. Dialogs are answered before the click that opens them.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ReplaceSource;
using Xunit;

// One test a job of the window, in the order of the jobs list.
public class JobTests : WindowTest
{
	/// <summary>
	/// Method names in the order of their values 0, 1 and 2: the table stores the value and the
	/// grid shows the name.
	/// </summary>
	static readonly string[] Methods = { Texts.GetString("WordReplacement"), Texts.GetString("RegularExpressions"), Texts.GetString("NoWordRegular") };

	[Fact]
	public void StartFillsTheEncodingsFileKindsAndMethods()
	{
		ComboBox encodings = Get<ComboBox>("m_EncodeComboBox");
		Assert.NotEmpty(encodings.Items);
		// Each combo entry has a matching entry in m_EncodeIndexList, which maps a combo position
		// to a position in m_EncodeList.
		Assert.Equal(Get<ArrayList>("m_EncodeIndexList").Count, encodings.Items.Count);
		Assert.Equal(0, encodings.SelectedIndex);
		ComboBox kinds = Get<ComboBox>("m_FileKindComboBox");
		// A clean start offers seven file kinds; a kind typed before closing makes it eight at the
		// next start.
		Assert.Equal(7, kinds.Items.Count);
		Assert.Equal(0, kinds.SelectedIndex);
		Assert.Equal(Methods, Get<DataTable>("m_ReplaceMethodTable").Rows.Cast<DataRow>().Select(r => r["ReplaceMethodNameColumn"]));
		Assert.Equal(Methods[0], Get<ComboBox>("m_SetAllReplaceMethodDropDownComboBox1").Text);
	}

	[Fact]
	public void AddFolderAddsTheFilesOfTheTreeThatMatchTheKinds()
	{
		// c.txt fails the kinds, and sub/b.h shows the folder's subfolders are searched too.
		string cs = Write("a.cs", "x"), h = Write("sub/b.h", "x");
		Write("c.txt", "x");
		Get<ComboBox>("m_FileKindComboBox").Text = "*.cs;*.h";
		// The click blocks in the modal dialog, so the timer set up here fills in the path and
		// closes it with OK.
		Answer(d => { Get<FolderBrowserDialog>("m_FolderBrowserDialog").SelectedPath = Dir; return DialogResult.OK; });
		Click("m_AddFolderButton");
		Assert.Equal(new[] { cs, h }, FileNames);
	}

	[Fact]
	public void AddFilesAddsTheChosenFiles()
	{
		string a = Write("a.txt", "x"), b = Write("b.txt", "x");
		Get<OpenFileDialog>("m_FileListOpenFileDialog").InitialDirectory = Dir;
		// The name box takes several quoted names, resolved against InitialDirectory.
		Answer(FileName("\"a.txt\" \"b.txt\"", "Open"));
		Click("m_AddFilesButton");
		Assert.Equal(new[] { a, b }, FileNames);
	}

	[Fact]
	public void DroppedFoldersAreExpandedByTheKindsAndDroppedFilesAdded()
	{
		string cs = Write("tree/a.cs", "x"), txt = Write("b.txt", "x");
		Write("tree/c.txt", "x");
		// One drop carries a folder and a file, the other plain text, so both outcomes of
		// DragEnter are checked.
		DragEventArgs files = Drop(Path.Combine(Dir, "tree"), txt), text = new DragEventArgs(new DataObject("plain text"), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
		Call(Form, "FileList_DragEnter", Files, files);
		Call(Form, "FileList_DragEnter", Files, text);
		Assert.Equal(DragDropEffects.Copy, files.Effect);
		Assert.Equal(DragDropEffects.None, text.Effect);
		Call(Form, "FileList_DragDrop", Files, files);
		// tree/c.txt fails the current kinds, while b.txt, dropped as a file, is added whatever
		// its kind.
		Assert.Equal(new[] { cs, txt }, FileNames);
	}

	[Fact]
	public void ClearEmptiesTheFileList()
	{
		Files.Items.Add("a");
		Files.Items.Add("b");
		Click("m_ClearFileListButton");
		Assert.Empty(FileNames);
	}

	[Fact]
	public void DeleteMarkedRemovesTheCheckedFiles()
	{
		foreach (string name in new[] { "a", "b", "c", "d" }) Files.Items.Add(name);
		// Check marks, not the selection, choose what Delete removes: b and c go.
		Files.Items[1].Checked = Files.Items[2].Checked = true;
		Click("m_DeleteButton");
		Assert.Equal(new[] { "a", "d" }, FileNames);
	}

	[Fact]
	public void TheGridEditsTheReplaceListAndNumbersItsRows()
	{
		DataGridView grid = Grid;
		// Grid column 0 is the method, 1 the search text and 2 the replacement, while the table's
		// columns run search, replacement, method.
		Type(grid.NewRowIndex, 1, "foo");
		Type(grid.CurrentCell.RowIndex, 2, "bar");
		Type(grid.NewRowIndex, 1, "baz");
		Type(grid.CurrentCell.RowIndex, 2, "qux");
		Type(0, 0, Methods[2]);
		grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[1];
		// Moving the current cell off the edited rows commits their edits to the table before the
		// checks; the second row keeps the default method 0.
		grid.CurrentCell = grid.Rows[1].Cells[1];
		Assert.Equal(new[] { new object[] { "foo", "bar", 2 }, new object[] { "baz", "qux", 0 } }, List.Rows.Cast<DataRow>().Select(r => r.ItemArray));
		Assert.Equal(new object[] { Methods[2], Methods[0] }, new[] { grid.Rows[0].Cells[0].FormattedValue, grid.Rows[1].Cells[0].FormattedValue });
		using (var bitmap = new Bitmap(grid.RowHeadersWidth, 20))
		using (Graphics graphics = Graphics.FromImage(bitmap))
		{
			graphics.Clear(Color.White);
			// Painting the header of row index 7 onto a white bitmap must leave a dark pixel on
			// its middle line, where the row number is drawn.
			Call(grid, "OnRowPostPaint", new DataGridViewRowPostPaintEventArgs(grid, graphics, new Rectangle(0, 0, 100, 20),
				new Rectangle(0, 0, 100, 20), 7, DataGridViewElementStates.None, "", grid.RowHeadersDefaultCellStyle, true, true));
			Assert.Contains(Enumerable.Range(0, bitmap.Width), x => bitmap.GetPixel(x, 10).GetBrightness() < 0.5);
		}
	}

	[Fact]
	public void PasteFillsAColumnFromTheClipboardLines()
	{
		List.Rows.Add("old", "keep", 1);
		// Each clipboard line fills the search cell of one row in turn: the existing row keeps its
		// other values, and the extra line adds a row with no replacement and method 0.
		Clipboard.SetText("one\ntwo");
		Get<ToolStripMenuItem>("m_PasteOrgToolStripMenuItem").PerformClick();
		Assert.Equal(new object[] { "one", "keep", 1 }, List.Rows[0].ItemArray);
		Assert.Equal(new object[] { "two", DBNull.Value, 0 }, List.Rows[1].ItemArray);
	}

	[Fact]
	public void SaveListWritesTheReplaceListAsXml()
	{
		List.Rows.Add("foo", "bar", 1);
		string xml = Path.Combine(Dir, "list.xml");
		Answer(FileName(xml, "Save"));
		Click("m_SaveListButton");
		var saved = new DataSet();
		saved.ReadXml(xml);
		// ReadXml without a schema infers every column as a string, so the method reads back as
		// "1".
		Assert.Equal(new object[] { "foo", "bar", "1" }, saved.Tables["ReplaceTable"].Rows[0].ItemArray);
	}

	[Fact]
	public void LoadListReadsAListByButtonAndByDrop()
	{
		List.Rows.Add("foo", "bar", 1);
		List.WriteXml(Path.Combine(Dir, "list.xml"));
		List.Clear();
		List.Rows.Add("other", "row", 0);
		List.WriteXml(Path.Combine(Dir, "other.xml"));
		List.Clear();
		Answer(FileName(Path.Combine(Dir, "list.xml"), "Open"));
		Click("m_LoadReplaceListButton");
		// Loading replaces the list rather than adding to it, so one row remains.
		Assert.Equal(new object[] { "foo", "bar", 1 }, List.Rows.Cast<DataRow>().Single().ItemArray);
		// The grid's drop handler loads a dropped XML file as the Load button does, again
		// replacing the list.
		Call(Form, "ReplaceDataGridView_DragDrop", null, Drop(Path.Combine(Dir, "other.xml")));
		Assert.Equal(new object[] { "other", "row", 0 }, List.Rows.Cast<DataRow>().Single().ItemArray);
	}

	[Fact]
	public void ClearListEmptiesTheReplaceList()
	{
		List.Rows.Add("foo", "bar", 1);
		Click("m_ClearListButton");
		Assert.Empty(List.Rows);
	}

	[Fact]
	public void SetAllGivesEveryRowTheChosenMethod()
	{
		List.Rows.Add("a", "b", 0);
		List.Rows.Add("c", "d", 1);
		Get<ComboBox>("m_SetAllReplaceMethodDropDownComboBox1").SelectedIndex = 2;
		Click("m_ChangeAllUnitbutton");
		// The chosen index, 2, becomes every row's method value.
		Assert.Equal(new object[] { 2, 2 }, List.Rows.Cast<DataRow>().Select(r => r["ReplaceMethodColumn"]));
	}

	[Fact]
	public void ExecuteReplacesInTheListedFilesAndSkipsTheCheckedOnes()
	{
		string changed = Write("a.txt", "a foo b\nfoo\n"), skipped = Write("b.txt", "foo\n");
		// Checked files are skipped by the run; the run's own file is added after it.
		Files.Items.Add(skipped).Checked = true;
		Run(new[] { changed }, new[] { new object[] { "foo", "bar", 0 } });
		Assert.Equal("a bar b\nbar\n", File.ReadAllText(changed));
		Assert.Equal("foo\n", File.ReadAllText(skipped));
		Assert.Equal(new[] { Texts.GetString("TheEndMessage") }, Messages);
		var progress = Get<PictureInforList.ProgressBarUserControl>("m_progressBarUserControl");
		// Both listed files count in the total, but only the processed one counts as finished.
		Assert.Equal(new uint[] { 2, 1 }, new[] { progress.TotalProgressNum, progress.FinishProgressNum });
		// After the run ends, Cancel is disabled.
		Assert.False(Get<Button>("m_CancelButton").Enabled);
	}

	[Fact]
	public void CancelStopsTheRunAfterTheQuestion()
	{
		string first = Write("a.txt", "foo\nfoo\n"), second = Write("b.txt", "foo\n");
		// The click waits in the queue for the first moment the run lets the window handle input.
		Form.BeginInvoke((Action)(() => Click("m_CancelButton")));
		// The first box is the cancel question, answered Yes; the second is the end message.
		Answer(d => DialogResult.Yes, OK);
		Files.Items.Add(first);
		Files.Items.Add(second);
		List.Rows.Add("foo", "bar", 0);
		// With no result file the run does not stop to ask for a name.
		Get<CheckBox>("m_OutPutResultCheckBox").Checked = false;
		Click("m_ExecuteButton");
		Assert.Equal(new[] { Texts.GetString("ConfirmToCancel"), Texts.GetString("TheEndMessage") }, Messages);
		// The file the Cancel stopped in is left as it was.
		Assert.Equal(new[] { "foo\nfoo\n", "foo\n" }, new[] { File.ReadAllText(first), File.ReadAllText(second) });
	}

	[Fact]
	public void TheResultFileIsWrittenAndOpenedWithItsNameTypedDroppedOrChosen()
	{
		string file = Write("a.txt", "foo\n"), html = Path.Combine(Dir, "result.html");
		TextBox name = Get<TextBox>("m_OutResultFileDrop_DragTextBox");
		// Only the first path of a drop goes into the name box, and it need not exist.
		Call(name, "Drop_DragTextBox_DragDrop", name, Drop(Path.Combine(Dir, "dropped.csv"), file));
		Assert.Equal(Path.Combine(Dir, "dropped.csv"), name.Text);
		Answer(FileName(html, "Save"));
		Click("m_OutResultButton");
		// The Save dialog's choice replaces the dropped name.
		Assert.Equal(html, name.Text);
		Files.Items.Add(file);
		List.Rows.Add("foo", "bar", 0);
		Answer(OK);
		// This test leaves the result and auto-open boxes as the window starts, so the run writes
		// the HTML and passes it to xdg-open.
		Assert.Equal(html, Opened(() => Click("m_ExecuteButton")));
		Assert.Contains("a.txt 1", File.ReadAllText(html));
	}

	[Fact]
	public void OtherAddsAnEncodingAndTheListIsKeptForTheNextStart()
	{
		Encoding[] all = Get<Encoding[]>("m_EncodeList");
		// The Other dialog's position indexes the full m_EncodeList; the chosen encoding is added
		// to the combo and selected.
		int shiftJis = ChooseOtherEncoding("shift_jis");
		ComboBox encodings = Get<ComboBox>("m_EncodeComboBox");
		string[] items = encodings.Items.Cast<string>().ToArray();
		Assert.Equal(all[shiftJis].EncodingName, encodings.Text);
		// Closing keeps the combo's items and choice, so the reopened window shows the same items
		// with shift_jis selected.
		Form.Close();
		Open();
		encodings = Get<ComboBox>("m_EncodeComboBox");
		Assert.Equal(items, encodings.Items.Cast<string>());
		Assert.Equal(all[shiftJis].EncodingName, encodings.Text);
		Assert.Equal(shiftJis, Get<ArrayList>("m_EncodeIndexList")[encodings.SelectedIndex]);
	}

	[Fact]
	public void TheFileKindTypedIsFirstAtTheNextStartAndDeleteRemovesAnOpenEntry()
	{
		ComboBox kinds = Get<ComboBox>("m_FileKindComboBox");
		// Typing the text is enough for it to be kept for the next start.
		kinds.Text = "*.md";
		Form.Close();
		Open();
		kinds = Get<ComboBox>("m_FileKindComboBox");
		Assert.Equal("*.md", kinds.Text);
		Assert.Equal(8, kinds.Items.Count);
		bool opened = false;
		kinds.DropDown += (sender, e) => opened = true;
		// Opening the list raises DropDown; Delete then removes the highlighted entry from the
		// items.
		kinds.DroppedDown = true;
		Assert.True(opened);
		kinds.SelectedIndex = 2;
		object highlighted = kinds.Items[2];
		Call(kinds, "OnKeyDown", new KeyEventArgs(Keys.Delete));
		Assert.DoesNotContain(highlighted, kinds.Items.Cast<object>());
		// Removing one of eight leaves seven.
		Assert.Equal(7, kinds.Items.Count);
	}

	[Fact]
	public void VersionShowsTheProductAndItsVersion()
	{
		string shown = null;
		// The text is read from the first label of the version dialog.
		Answer(d => { shown = Find<Label>(d, l => true).Text; return DialogResult.OK; });
		Get<ToolStripMenuItem>("versionToolStripMenuItem1").PerformClick();
		Assert.Equal("ReplaceSource  Version 1.0.0", shown);
	}

	[Fact]
	public void HelpOpensTheEnglishHelpPdf()
	{
		// The window looks for the help PDF under Properties in the startup folder. The test
		// copies it there from its base folder when it is missing and removes only what it added.
		string help = Path.Combine(Application.StartupPath, "Properties", "enHelp.pdf");
		bool copied = !File.Exists(help), created = !Directory.Exists(Path.GetDirectoryName(help));
		Directory.CreateDirectory(Path.GetDirectoryName(help));
		if (copied) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Properties", "enHelp.pdf"), help);
		try
		{
			Assert.Equal(help, Opened(() => Get<ToolStripMenuItem>("helpToolStripMenuItem").PerformClick()));
		}
		finally
		{
			if (copied) File.Delete(help);
			if (created) Directory.Delete(Path.GetDirectoryName(help));
		}
	}

	[Fact]
	public void ControlsAndGridCellsHaveTooltips()
	{
		ToolTip tips = Get<ToolTip>("m_ToolTip");
		Assert.Equal(Texts.GetString("ToolTipStartExe"), tips.GetToolTip(Get<Button>("m_ExecuteButton")));
		Assert.Equal(Texts.GetString("ToolTipFileList"), tips.GetToolTip(Files));
		// These event args have no public constructor, so one is built through reflection with
		// empty text, column 0 (the method column) and row 1.
		var cell = (DataGridViewCellToolTipTextNeededEventArgs)Activator.CreateInstance(typeof(DataGridViewCellToolTipTextNeededEventArgs),
			System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { "", 0, 1 }, null);
		Call(Form, "ReplaceDataGridView_CellToolTipTextNeeded", null, cell);
		Assert.Equal(Texts.GetString("ToolTipReplaceMethodList"), cell.ToolTipText);
	}
}
