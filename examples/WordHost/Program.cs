// Does Word's part for the add-in: creates Word and its task panes, loads ThisAddIn and shows its visible panes beside a document.
namespace WordHost {
    using Microsoft.Office.Tools;
    using System;
    using System.Windows.Forms;
    using WordAddIn1;

    static class Program
    {
        [STAThread]
        static void Main()
        {
            CustomTaskPaneCollection customTaskPanes = new CustomTaskPaneCollection();
            new ThisAddIn(new Microsoft.Office.Interop.Word.Application(), customTaskPanes).Startup();

            //A plain window stands for the document, with each visible pane docked at its side
            Form document = new Form { Text = "Document", Width = 900, Height = 700 };
            document.Controls.Add(new RichTextBox { Dock = DockStyle.Fill });
            foreach (CustomTaskPane pane in customTaskPanes)
            {
                if (pane.Visible)
                {
                    pane.Control.Dock = DockStyle.Right;
                    pane.Control.Width = 300;
                    document.Controls.Add(pane.Control);
                }
            }
            Application.Run(document);
        }
    }
}
