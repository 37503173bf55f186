/*
 * A combo box whose list opens wide enough for its longest item and whose Delete key removes the
 * highlighted item.
 */
using System;
using System.Windows.Forms;

namespace ReplaceSource
{
    public class DropDownComboBox : ComboBox
    {
        protected override void OnDropDown(EventArgs e)
        {
        string newString;
        System.Drawing.Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
        System.Drawing.Graphics graphics = this.CreateGraphics();

        for (int i = 0; i < Items.Count; i++)
        {
            newString = Items[i].ToString();
            int width = (int)graphics.MeasureString(newString, this.Font).Width;
                // Width only grows, capped at the primary screen width: a 2500-pixel item on a
                // 1920-pixel screen gives 1920.
                if (width > this.DropDownWidth)
                {
                    this.DropDownWidth = Math.Min(screenBounds.Width,width);
                }
        }
        graphics.Dispose();
        base.OnDropDown(e);
    }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Delete removes an item only from an editable, open list, and never removes the last
            // remaining item.
            if (e.KeyCode == Keys.Delete && this.DropDownStyle != ComboBoxStyle.DropDownList &&
                (this.DroppedDown && this.SelectedIndex >= 0 && this.SelectedIndex < this.Items.Count && this.Items.Count > 1))
            {
                this.Items.RemoveAt(this.SelectedIndex);
            }
            base.OnKeyDown(e);
        }
    }
}
