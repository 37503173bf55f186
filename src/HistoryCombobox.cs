/*
 * Combo box that keeps its entries, newest first, under the current user's registry. It loads the
 * saved list when the control is created. Each call to AddHisToCombobox moves the current text to
 * the top, trims the list to HistoryRegNum and writes it back. Set HistoryRegKeyName and
 * HistoryRegNum before the control is created, or the load reads the default key.
 */
using System;
using System.Windows.Forms;

namespace ReplaceSource
{
	public class HistoryCombobox : DropDownComboBox
	{
		private string	m_HistoryRegKeyName	="History";
		private int		m_HistoryRegNum		=100;

		//----------------------------------------------------------------------
		// 履歴のレジストリキー名と最大数
		//----------------------------------------------------------------------
		public string HistoryRegKeyName
		{
			get { return m_HistoryRegKeyName; }
			set { m_HistoryRegKeyName=value; }
		}
		public int HistoryRegNum
		{
			get { return m_HistoryRegNum; }
			set { m_HistoryRegNum=value; }
		}

		//----------------------------------------------------------------------
		// 履歴をレジストリから読み込む
		//----------------------------------------------------------------------
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Reads HKCU\Software\<ProductName>\<HistoryRegKeyName>: <HistoryRegKeyName>NUM holds the
			// count, <HistoryRegKeyName>0 to (n-1) the entries, newest first. Saved entries replace
			// the designer's ones.
			Microsoft.Win32.RegistryKey historyKey=Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
				"Software\\"+Application.ProductName+"\\"+m_HistoryRegKeyName);
			if(historyKey!=null)
			{
				// The cast expects the count stored as a DWORD, as SetValue writes an int. A
				// missing count gives 0 and keeps the existing items.
				int ItemNum=(int)historyKey.GetValue(m_HistoryRegKeyName+"NUM",0);
				if(ItemNum>0)
				{
					Items.Clear();
					for(int i=0;i<ItemNum;i++)
					{
						Items.Add((string)historyKey.GetValue(m_HistoryRegKeyName+i.ToString(),""));
					}
				}
				historyKey.Close();
			}
		}

		//----------------------------------------------------------------------
		// 今のテキストを履歴の先頭に追加して保存する
		//----------------------------------------------------------------------
		public void AddHisToCombobox()
		{
			string nowText=Text;
			if(!String.IsNullOrEmpty(nowText))
			{
				// Removing first keeps each text once: typing b with items a, b, c gives b, a, c.
				Items.Remove(nowText);
				Items.Insert(0,nowText);
			}
			// Trimming from the end drops the oldest entries; with HistoryRegNum 0 the list ends
			// empty.
			while(Items.Count>m_HistoryRegNum)
			{
				Items.RemoveAt(Items.Count-1);
			}

			Microsoft.Win32.RegistryKey historyKey=Microsoft.Win32.Registry.CurrentUser.CreateSubKey(
				"Software\\"+Application.ProductName+"\\"+m_HistoryRegKeyName);
			if(historyKey!=null)
			{
				for(int i=0;i<Items.Count;i++)
				{
					historyKey.SetValue(m_HistoryRegKeyName+i.ToString(),Items[i].ToString());
				}
				historyKey.SetValue(m_HistoryRegKeyName+"NUM",Items.Count);
				historyKey.Close();
			}
		}
	}
}
