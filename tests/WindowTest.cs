using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using ReplaceSource;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Opens the window as Program.Main does, in a folder of its own, and drives it through its controls and handlers.
public abstract class WindowTest : IDisposable
{
	protected static readonly ResourceManager Texts = new ResourceManager("ReplaceSource.Properties.Resources", typeof(ReplaceWordForm).Assembly);
	protected readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
	// The texts of the message boxes answered so far.
	protected readonly List<string> Messages = new List<string>();
	readonly List<Timer> timers = new List<Timer>();
	protected ReplaceWordForm Form;
	// Where the window keeps its settings: Mono names the product after the assembly that asks.
	const string SettingsKey = @"Software\ReplaceSource";

	protected WindowTest()
	{
		Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
		// Mono's file dialogs start on the desktop, and warn in a message box where it is missing.
		Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
		Open();
	}

	protected void Open()
	{
		Form = new ReplaceWordForm();
		Form.Show();
		Application.DoEvents();
	}

	public void Dispose()
	{
		timers.ForEach(t => t.Dispose());
		Form.Dispose();
		Directory.Delete(Dir, true);
		Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
	}

	protected T Get<T>(string field) => (T)typeof(ReplaceWordForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
	protected static object Call(object target, string method, params object[] args) =>
		target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
	protected void Click(string button) => Get<Button>(button).PerformClick();
	protected ListView Files => Get<ListView>("m_FilelistView");
	protected DataTable List => Get<DataTable>("m_ReplaceTable");
	protected DataGridView Grid => Get<DataGridView>("m_ReplaceDataGridView");
	protected string[] FileNames => Files.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

	protected string Write(string name, string text, Encoding encoding = null)
	{
		string path = Path.Combine(Dir, name);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllText(path, text, encoding ?? new UTF8Encoding(false));
		return path;
	}

	// Moves to a cell of the replace list's grid and types the text into its editor, as a user does.
	protected void Type(int row, int column, string text)
	{
		Grid.CurrentCell = Grid.Rows[row].Cells[column];
		Grid.BeginEdit(true);
		Grid.EditingControl.Text = text;
	}

	protected static DragEventArgs Drop(params string[] paths) => new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);

	protected static T Find<T>(Control parent, Func<T, bool> match) where T : Control =>
		parent.Controls.OfType<T>().FirstOrDefault(match) ?? parent.Controls.Cast<Control>().Select(c => Find(c, match)).FirstOrDefault(c => c != null);

	// Answers the dialogs and message boxes that open while a click waits, in turn, from a timer:
	// each answer gets the dialog's form and returns its result.
	protected void Answer(params Func<Form, DialogResult>[] answers)
	{
		int next = 0;
		var timer = new Timer { Interval = 50 };
		timers.Add(timer);
		timer.Tick += (s, e) =>
		{
			Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && f.DialogResult == DialogResult.None);
			if (dialog == null) return;
			if (++next == answers.Length) timer.Stop();
			FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			if (text != null) Messages.Add((string)text.GetValue(dialog));
			dialog.DialogResult = answers[next - 1](dialog);
		};
		timer.Start();
	}
	protected static DialogResult OK(Form dialog) => DialogResult.OK;

	// Types a name into a file dialog and presses its button.
	protected static Func<Form, DialogResult> FileName(string name, string button) => dialog =>
	{
		Find<ComboBox>(dialog, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = name;
		Find<Button>(dialog, b => b.Text == button).PerformClick();
		return DialogResult.OK;
	};

	// Chooses an encoding by its web name in the "Other" dialog and returns its position in the encoding table.
	protected int ChooseOtherEncoding(string webName)
	{
		int position = Array.FindIndex(Get<Encoding[]>("m_EncodeList"), e => e.WebName == webName);
		Answer(d => { Find<ListBox>(d, l => true).SelectedIndex = position; return DialogResult.OK; });
		Click("m_OtherEncodeButton");
		return position;
	}

	// Runs the action with an xdg-open on the PATH that only notes what it was asked to open, and returns that.
	protected string Opened(Action action)
	{
		string opened = Path.Combine(Dir, "opened"), script = Write("bin/xdg-open", "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
		System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
		string path = Environment.GetEnvironmentVariable("PATH");
		Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(script) + ":" + path);
		try
		{
			action();
			for (int i = 0; i < 50 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(100);
			return File.ReadAllText(opened).TrimEnd('\n');
		}
		finally
		{
			Environment.SetEnvironmentVariable("PATH", path);
		}
	}

	// Runs the replacement over the files with the replace list rows (search, replacement, method) and
	// answers the end message; no result file unless one is named.
	protected void Run(string[] files, object[][] rows, string result = null)
	{
		foreach (string file in files) Files.Items.Add(file);
		foreach (object[] row in rows) List.Rows.Add(row);
		Get<CheckBox>("m_OutPutResultCheckBox").Checked = result != null;
		Get<TextBox>("m_OutResultFileDrop_DragTextBox").Text = result;
		Get<CheckBox>("m_AutoOpenCheckBox").Checked = false;
		Answer(OK);
		Click("m_ExecuteButton");
	}
}
