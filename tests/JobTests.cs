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
	static readonly string[] Methods = { Texts.GetString("WordReplacement"), Texts.GetString("RegularExpressions"), Texts.GetString("NoWordRegular") };

	[Fact]
	public void StartFillsTheEncodingsFileKindsAndMethods()
	{
		ComboBox encodings = Get<ComboBox>("m_EnCodecomboBox");
		Assert.NotEmpty(encodings.Items);
		Assert.Equal(Get<ArrayList>("m_EncodIndexList").Count, encodings.Items.Count);
		Assert.Equal(0, encodings.SelectedIndex);
		ComboBox kinds = Get<ComboBox>("m_FileKindComboBox");
		Assert.Equal(7, kinds.Items.Count);
		Assert.Equal(0, kinds.SelectedIndex);
		Assert.Equal(Methods, Get<DataTable>("m_ReplaceMethodDable").Rows.Cast<DataRow>().Select(r => r["ReplaceMethoNameColumn"]));
		Assert.Equal(Methods[0], Get<ComboBox>("m_SetAllReplaceMethodDropDownComboBox1").Text);
	}
}
