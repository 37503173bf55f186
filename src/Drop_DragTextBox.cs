/*
 * A text box that takes the path of the first file dragged onto it as its text.
 */
using System.Windows.Forms;

namespace ReplaceSource 
{
    public class Drop_DragTextBox : TextBox
    {
        public Drop_DragTextBox()
        {
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Drop_DragTextBox_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Drop_DragTextBox_DragEnter);
        }

        private void Drop_DragTextBox_DragDrop(object sender, DragEventArgs e)
        {
            // When several files are dropped, only the first path is kept; an empty drop leaves
            // the text unchanged.
            if (((string[])e.Data.GetData(DataFormats.FileDrop)).GetLength(0) > 0)
            {
                Text = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
            }
        }

        private void Drop_DragTextBox_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the copy effect, so any other data is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
    }
}
