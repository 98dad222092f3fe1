// Stand-in for the image search service that the add-in was written for, which is gone: it searches a folder
// of PNG files by name and answers in that service's XML, serving each file at its own address.
// Usage: ImageSearch FOLDER [PORT]   (the port is 8080 by default)
using System.Buffers.Binary;
using System.Net;
using System.Text;
using System.Xml.Linq;

string folder = args[0];
string prefix = "http://localhost:" + (args.Length > 1 ? args[1] : "8080") + "/";
XNamespace ns = "urn:yahoo:srchmi";
HttpListener listener = new HttpListener();
listener.Prefixes.Add(prefix);
listener.Start();
Console.WriteLine("Image search stand-in at " + prefix + "ImageSearchService/V1/imageSearch over " + folder);
while (true)
{
    HttpListenerContext context = listener.GetContext();
    string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
    string[] files = Directory.GetFiles(folder, "*.png").OrderBy(Path.GetFileName, StringComparer.Ordinal).ToArray();
    string picture = files.FirstOrDefault(f => path == "/images/" + Path.GetFileName(f));
    byte[] body;
    if (path == "/ImageSearchService/V1/imageSearch")
    {
        //Files whose name holds the query, case ignored, paged by start (first is 1) and results
        string query = context.Request.QueryString["query"] ?? "";
        int start = int.Parse(context.Request.QueryString["start"] ?? "1");
        int results = int.Parse(context.Request.QueryString["results"] ?? "10");
        XElement resultSet = new XElement(ns + "ResultSet");
        foreach (string file in files.Where(f => Path.GetFileNameWithoutExtension(f).Contains(query, StringComparison.OrdinalIgnoreCase)).Skip(start - 1).Take(results))
        {
            //A PNG's width and height stand at bytes 16 and 20 of its header
            byte[] bytes = File.ReadAllBytes(file);
            int width = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(bytes.AsSpan(20));
            string url = prefix + "images/" + Uri.EscapeDataString(Path.GetFileName(file));
            resultSet.Add(new XElement(ns + "Result",
                new XElement(ns + "Title", Path.GetFileNameWithoutExtension(file)),
                new XElement(ns + "Summary", width + " x " + height + " pixels, " + bytes.Length + " bytes"),
                new XElement(ns + "ClickUrl", url),
                new XElement(ns + "Thumbnail", new XElement(ns + "Url", url), new XElement(ns + "Height", height), new XElement(ns + "Width", width))));
        }
        body = Encoding.UTF8.GetBytes(resultSet.ToString());
        context.Response.ContentType = "text/xml; charset=utf-8";
    }
    else if (picture != null)
    {
        body = File.ReadAllBytes(picture);
        context.Response.ContentType = "image/png";
    }
    else
    {
        body = Encoding.UTF8.GetBytes("Not found");
        context.Response.StatusCode = 404;
    }
    context.Response.OutputStream.Write(body);
    context.Response.Close();
}
