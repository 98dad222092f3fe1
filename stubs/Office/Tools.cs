// Stand-in for Office's add-in runtime (Microsoft.Office.Tools), which NuGet does not serve:
// only the task pane members that the add-in and its host call.
namespace Microsoft.Office.Tools {
    using System.Collections.ObjectModel;
    using System.Windows.Forms;

    public class CustomTaskPane
    {
        public UserControl Control { get; set; }
        public bool Visible { get; set; }
    }

    public class CustomTaskPaneCollection : Collection<CustomTaskPane>
    {
        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane pane = new CustomTaskPane { Control = control };
            Add(pane);
            return pane;
        }

        //Removing a pane also takes its control off the window
        protected override void RemoveItem(int index)
        {
            this[index].Control.Parent?.Controls.Remove(this[index].Control);
            base.RemoveItem(index);
        }
    }
}
