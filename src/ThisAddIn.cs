/*
 * Keeps Word's Application and its pane collection, both set once in the constructor, and makes
 * the instance reachable through Globals.ThisAddIn. Startup then adds one visible pane that holds
 * a WPF search control, so it must run after construction.
 */
namespace WordAddIn1 {
    using Microsoft.Office.Tools;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;
    using Word = Microsoft.Office.Interop.Word;

    //The add-in that Word loads: Word hands it its Application and CustomTaskPanes
    public class ThisAddIn
    {
        public Word.Application Application { get; private set; }
        public CustomTaskPaneCollection CustomTaskPanes { get; private set; }

        public ThisAddIn(Word.Application application, CustomTaskPaneCollection customTaskPanes)
        {
            Application = application;
            CustomTaskPanes = customTaskPanes;
            Globals.ThisAddIn = this;
        }

        //Shows the image search control in a task pane
        public void Startup()
        {
            UserControl taskPaneControl = new UserControl();
            // A task pane takes a WinForms UserControl, so ElementHost wraps the WPF control and
            // fills it.
            taskPaneControl.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = new ImageSearchWpfUserControl() });
            // The host docks only the panes that are marked Visible.
            CustomTaskPanes.Add(taskPaneControl, "Image Search").Visible = true;
        }
    }

    internal static class Globals
    {
        public static ThisAddIn ThisAddIn { get; set; }
    }
}
