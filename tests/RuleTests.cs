/*
 * Checks what a run does to file contents: how each method matches, the order pairs apply in, and
 * empty cells. It also covers unchanged files, encodings, CSV and HTML results and input errors,
 * plus how the replace list's grid follows the table and deletes rows. Each test sets files and
 * rows through WindowTest.Run and reads the files back.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Xunit;

// The rules that the replacement rests on, run through the Execute button, and those of the replace list's grid.
public class RuleTests : WindowTest
{
	/// <summary>
	/// Values of the method column, in the same order as the method names.
	/// </summary>
	const int Word = 0, RegularExpression = 1, Plain = 2;

	[Fact]
	public void WordRowsMatchWholeWordsLiterallyRegularExpressionsKeepTheirGroupsAndPlainRowsReplaceText()
	{
		string file = Write("a.txt", "a foo;\nfood\naxb\na.b c\n1-2\nf(x)\n");
		// Word: foo in "a foo;" changes but food does not, and a.b is literal, so axb stays and
		// a.b becomes X. RegularExpression: $2-$1 turns 1-2 into 2-1. Plain: (x) is replaced as
		// text.
		Run(new[] { file }, new[] {
			new object[] { "foo", "bar", Word }, new object[] { "a.b", "X", Word },
			new object[] { @"(\d+)-(\d+)", "$2-$1", RegularExpression }, new object[] { "(x)", "[x]", Plain } });
		Assert.Equal("a bar;\nfood\naxb\nX c\n2-1\nf[x]\n", File.ReadAllText(file));
	}

	[Fact]
	public void PairsRunInListOrderEachOnTheResultOfTheOneBefore()
	{
		string file = Write("a.txt", "a\n");
		// a becomes b, then the second pair turns that b into c.
		Run(new[] { file }, new[] { new object[] { "a", "b", Plain }, new object[] { "b", "c", Plain } });
		Assert.Equal("c\n", File.ReadAllText(file));
	}

	[Fact]
	public void ARowWithoutSearchTextIsSkippedAndOneWithoutReplacementDeletesTheMatch()
	{
		string file = Write("a.txt", "undelete\n");
		// The first row has no search text and is skipped without an error; the second deletes
		// "del", so undelete becomes unete.
		Run(new[] { file }, new[] { new object[] { DBNull.Value, "x", Plain }, new object[] { "del", DBNull.Value, Plain } });
		Assert.Equal("unete\n", File.ReadAllText(file));
		Assert.Equal(new[] { Texts.GetString("TheEndMessage") }, Messages);
	}

	[Fact]
	public void AFileWithNoChangeKeepsItsBytesAndTimeStamp()
	{
		// With nothing to replace the file is not rewritten, so its CRLF ending and write time
		// stay.
		string file = Write("a.txt", "nothing here\r\n");
		var time = new DateTime(2001, 2, 3, 4, 5, 6);
		File.SetLastWriteTime(file, time);
		Run(new[] { file }, new[] { new object[] { "foo", "bar", Word } });
		Assert.Equal("nothing here\r\n", File.ReadAllText(file));
		Assert.Equal(time, File.GetLastWriteTime(file));
	}

	[Fact]
	public void FilesAreReadAndWrittenInTheChosenEncoding()
	{
		foreach (Encoding encoding in new[] { Encoding.GetEncoding("shift_jis"), Encoding.UTF8 })
		{
			// ChooseOtherEncoding selects the encoding for the run, and the file is written in
			// that encoding's bytes.
			ChooseOtherEncoding(encoding.WebName);
			string file = Write(encoding.WebName + ".txt", "日本語 foo 日本語\n", encoding);
			Run(new[] { file }, new[] { new object[] { "foo", "bar", Word } });
			Assert.Equal("日本語 bar 日本語\n", File.ReadAllText(file, encoding));
		}
	}

	[Fact]
	public void TheCsvResultHasARowForEveryChangedLine()
	{
		string file = Write("a.txt", "a foo;\nnone\n"), csv = Path.Combine(Dir, "result.csv");
		Run(new[] { file }, new[] { new object[] { "foo", "bar", Word } }, csv);
		// One header line, then path(line),"before","after" for each changed line; the unchanged
		// line "none" gives no row.
		Assert.Equal(new[] { Texts.GetString("CSVHead"), file + "(1),\"a foo;\",\"a bar;\"" }, File.ReadAllLines(csv));
	}

	[Fact]
	public void AnHtmResultIsATableWithRedMarksOnPlainRows()
	{
		string file = Write("a.txt", "f(x) foo\n"), html = Path.Combine(Dir, "result.HTM");
		// Plain matches are wrapped in red font tags in both the before and after text, Word
		// matches are not. The file link appears once for each pair that changed the line.
		Run(new[] { file }, new[] { new object[] { "(x)", "[x]", Plain }, new object[] { "foo", "bar", Word } }, html);
		string[] cells = File.ReadAllLines(html).Select(l => l.Trim()).ToArray();
		Assert.Equal("<html>", cells[0]);
		Assert.Equal("</html>", cells.Last());
		Assert.Contains("f<Font Color=Red>(x)<Font Color=black> foo", cells);
		Assert.Contains("f<Font Color=Red>[x]<Font Color=black> foo", cells);
		Assert.Contains("f[x] bar", cells);
		Assert.Equal(2, cells.Count(c => c == "<a href=\"" + file + "\">" + file + " 1"));
	}

	[Fact]
	public void AnEmptyFileListOrReplaceListOrAResultWithoutANameShowsItsErrorAndChangesNothing()
	{
		string file = Write("a.txt", "foo\n");
		List.Rows.Add("foo", "bar", Word);
		// Three clicks, three error boxes: no files, then an empty list, then the result box
		// checked with no name.
		Answer(OK, OK, OK);
		Click("m_ExecuteButton");
		Files.Items.Add(file);
		List.Clear();
		Click("m_ExecuteButton");
		List.Rows.Add("foo", "bar", Word);
		Click("m_ExecuteButton");
		Assert.Equal(new[] { "NoFileError", "NoReplaceList", "MessageSaveFile" }.Select(Texts.GetString), Messages);
		Assert.Equal("foo\n", File.ReadAllText(file));
	}

	[Fact]
	public void TheGridShowsEveryRowOfTheListAsItChangesAndDeletesTheSelectedRow()
	{
		List.Rows.Add("a", "b", Word);
		// The grid adds one row for new input, so one table row shows as two grid rows.
		Assert.Equal(2, Grid.Rows.Count);
		Grid.CurrentCell = Grid.Rows[0].Cells[1];
		List.Rows.Add("c", "d", Word);
		List.Rows.Add("e", "f", Word);
		Assert.Equal(4, Grid.Rows.Count);
		Grid.CurrentCell = Grid.Rows[2].Cells[1];
		Files.Focus();
		// A click on row 2 while the file list has focus moves focus to the grid, so Delete
		// reaches it and removes table row e, leaving a and c.
		Call(Grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, Grid.GetRowDisplayRectangle(2, false).Y + 5, 0));
		Application.DoEvents();
		Assert.True(Grid.Focused);
		Call(Grid, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Delete));
		Grid.CurrentCell = Grid.Rows[0].Cells[1];
		Assert.Equal(new object[] { "a", "c" }, List.Rows.Cast<DataRow>().Select(r => r[0]));
		Assert.Equal(3, Grid.Rows.Count);
	}

	[Fact]
	public void AMethodEditorStartsAtItsCellsMethod()
	{
		List.Rows.Add("a", "b", Word);
		Get<ComboBox>("m_SetAllReplaceMethodDropDownComboBox1").SelectedIndex = Plain;
		Grid.CurrentCell = Grid.Rows[0].Cells[0];
		Grid.BeginEdit(true);
		Grid.CurrentCell = Grid.Rows[0].Cells[1];
		// Setting the set-all box to Plain does not change where the editor starts: leaving the
		// cell keeps the row's Word method.
		Assert.Equal(Word, List.Rows[0]["ReplaceMethodColumn"]);
	}
}
