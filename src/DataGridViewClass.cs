using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ReplaceSource
{
    public class DataGridViewClass : DataGridView
    {
        // Mono's grid (on Unix) loses the rows typed into the new row, shows the method keys and
        // miscounts its rows; the overrides below mend that there and leave .NET's grid as it is.
        internal static readonly bool m_IsMono = Environment.OSVersion.Platform == PlatformID.Unix;

        public DataGridViewClass()
        {
            RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(DataGridViewClass_RowPostPaint);
        }

        public void DataGridViewClass_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The width leaves a 4-pixel gap before the header edge, so a 41-pixel header gives
            // text 37 pixels.
            Rectangle rectangle = new System.Drawing.Rectangle(
                e.RowBounds.Location.X,
                e.RowBounds.Location.Y,
                RowHeadersWidth - 4,
                e.RowBounds.Height);
            // Draws the zero-based row index, so the first row shows 0, right-aligned and
            // vertically centred in the header.
            TextRenderer.DrawText(e.Graphics, e.RowIndex.ToString(), RowHeadersDefaultCellStyle.Font,
                rectangle, RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

        }

        //----------------------------------------------------------------------
        // 新しい行 (Mono)
        //----------------------------------------------------------------------
        private CurrencyManager Manager
        {
            get { return (CurrencyManager)BindingContext[DataSource, DataMember]; }
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            if (!m_IsMono)
            {
                base.OnUserAddedRow(e);
                return;
            }
            // One uncommitted row, just above the new row, takes what is typed.
            Manager.AddNew();
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            // A list change moves Mono's current cell before the grid has the changed row, so the
            // new row would be entered (and a row added) while a row of the list stands there.
            if (m_IsMono && DataSource != null && rowIndex >= 0 && rowIndex == NewRowIndex && Manager.Count > rowIndex)
            {
                return false;
            }
            DataRowView added = CurrentRow == null ? null : CurrentRow.DataBoundItem as DataRowView;
            if (m_IsMono && added != null && added.IsNew && rowIndex != CurrentRow.Index)
            {
                int addedIndex = CurrentRow.Index;
                if (!EndEdit() || !base.SetCurrentCellAddressCore(-1, -1, false, false, false))
                {
                    return false;
                }
                bool untouched = true;
                foreach (DataColumn column in added.Row.Table.Columns)
                {
                    untouched &= added.Row[column].Equals(column.DefaultValue);
                }
                if (untouched)
                {
                    // A row left as it came never reaches the list.
                    added.CancelEdit();
                    if (rowIndex > addedIndex)
                    {
                        rowIndex--;
                    }
                }
                else
                {
                    // Mono announces the committed row twice, so the grid is built again.
                    added.EndEdit();
                    Manager.Refresh();
                }
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Mono's grid keeps a deleted row's cell as its current cell, so that cell is taken off
            // first.
            if (m_IsMono && e.KeyCode == Keys.Delete && SelectedRows.Count > 0)
            {
                SetCurrentCellAddressCore(-1, -1, false, false, false);
            }
            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Mono's grid does not take the focus on a click, so Delete never reaches it.
            if (m_IsMono)
            {
                Focus();
            }
            base.OnMouseDown(e);
        }

        //----------------------------------------------------------------------
        // 置き換え方法の名前 (Mono)
        //----------------------------------------------------------------------
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewComboBoxColumn column = Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
            if (m_IsMono && column != null && column.DataSource is DataTable)
            {
                object name = ComboBoxCellClass.Find((DataTable)column.DataSource, column.ValueMember, e.Value, column.DisplayMember);
                if (name != null)
                {
                    e.Value = name;
                    e.FormattingApplied = true;
                }
            }
            base.OnCellFormatting(e);
        }
    }

    // The method cell: Mono's combo cell hands its text, not the value of the chosen item, to the list.
    public class ComboBoxCellClass : DataGridViewComboBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object value = DataGridViewClass.m_IsMono && DataSource is DataTable
                ? Find((DataTable)DataSource, DisplayMember, formattedValue, ValueMember) : null;
            return value ?? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // Mono's editor starts at the item where its list stands, not at the cell's method.
            if (DataGridViewClass.m_IsMono)
            {
                ComboBox comboBox = (ComboBox)DataGridView.EditingControl;
                comboBox.SelectedIndex = comboBox.FindStringExact(initialFormattedValue as string);
            }
        }

        // The resultMember of the first row whose keyMember equals key, or null.
        internal static object Find(DataTable table, string keyMember, object key, string resultMember)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row[keyMember].Equals(key))
                {
                    return row[resultMember];
                }
            }
            return null;
        }
    }
}
