// Stand-in for Word's object model (Microsoft.Office.Interop.Word), which NuGet does not serve:
// only the members the add-in calls, so that it builds and runs outside Word.
namespace Microsoft.Office.Interop.Word {
    using System;
    using System.Net;

    public class Application
    {
        public Selection Selection { get; } = new Selection();
    }

    public class Selection
    {
        public InlineShapes InlineShapes { get; } = new InlineShapes();
    }

    public class InlineShapes
    {
        //Fetches the picture at that address and puts it in at the selection; throws where it can't, as Word does
        public void AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            byte[] picture = new WebClient().DownloadData(FileName);
            Console.WriteLine("Inserted picture " + FileName + " (" + picture.Length + " bytes) at the selection");
        }
    }
}
