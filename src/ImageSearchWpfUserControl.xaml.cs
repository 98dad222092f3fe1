/*
 * Runs an image search from the task pane and shows the results as thumbnail buttons that insert
 * the full picture into the Word document. A click on the search, forward or back button moves the
 * shared startVal, builds a query URL from the settings and loads the XML reply. Each result
 * element becomes a YahooImage, then a button sized to its thumbnail. The forward and back buttons
 * are shown or hidden from the result count and startVal.
 */
namespace WordAddIn1 {
    using Microsoft.Office.Interop.Word;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Xml.Linq;
    using WordAddIn1.Properties;

    /// <summary>
    /// Holds one search result; ThumbWidth and ThumbHeight set the size of its button.
    /// </summary>
    public class YahooImage
    {
      public string Title;
      public string LargeUrl;
      public string Thumbnail;
      public string Summary;
      public int ThumbWidth, ThumbHeight; 
    }

    public partial class ImageSearchWpfUserControl : UserControl
    {
        /// <summary>
        /// 1-based index of the first result on the page shown, sent as the start parameter when
        /// paging.
        /// </summary>
        private int startVal = 1;

        ///
        /// Initializes a new instance of ImageSearchWpfUserControl.
        ///

        //Loads the user control. 
        public ImageSearchWpfUserControl()
        {
            InitializeComponent();
        }

        //Clicking the Search Button
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            //Builds the URI 
            String searchURI = Settings.Default.ImageSearchUrl + "?appid="
                                + Settings.Default.AppId
                                + "&results=20&query="
                                + Uri.EscapeDataString(textBox1.Text ?? "");

            //Keeps the start of the page shown, for when the search fails
            int lastStartVal = startVal;

            //Checks to see if you are decreasing or increasing the pagination to compensate
            switch (((Control)sender).Name.Equals("buttonForward"))
            {
                // Forward moves one page of 20 on, e.g. start 1 becomes 21.
                case true:
                    startVal = startVal + 20;
                    searchURI += "&start=" + startVal;
                    break;

                case false:
                    switch (((Control)sender).Name.Equals("buttonBack"))
                    {
                        case true:
                            // Back moves one page of 20 back, e.g. start 21 returns to 1.
                            startVal = startVal - 20;
                            searchURI += "&start=" + startVal;
                            break;

                        case false:
                            // Any other sender is a new search, so paging restarts at 1 and no
                            // start parameter is added.
                            startVal = 1;
                            break;
                    }
                    break;
            }

            #region "Data Returned"

            //Gets the Yahoo Image API data into XML
            XDocument images;
            try{
            images = XDocument.Load(searchURI);
            }
            catch(Exception e_search)
            {
              //The page shown stays, and so does its start
              System.Windows.MessageBox.Show(e_search.Message,e_search.GetType().Name);
              // Restoring startVal keeps the paging in step with the page still on screen.
              startVal = lastStartVal;
              return;
            }

            //Gets list of items returned
            IEnumerable<YahooImage> img_list = from image in images.Elements().First().Elements() 
                                            select new YahooImage
                                            {
                                                // Each child of the root element is read as one
                                                // result, with fields in the urn:yahoo:srchmi
                                                // namespace and thumbnail sizes parsed as integers.
                                                Title = image.Element("{urn:yahoo:srchmi}Title").Value,
                                                LargeUrl = image.Element("{urn:yahoo:srchmi}ClickUrl").Value,
                                                Thumbnail = image.Element("{urn:yahoo:srchmi}Thumbnail").Element("{urn:yahoo:srchmi}Url").Value,
                                                ThumbHeight = int.Parse(image.Element("{urn:yahoo:srchmi}Thumbnail").Element("{urn:yahoo:srchmi}Height").Value),
                                                ThumbWidth = int.Parse(image.Element("{urn:yahoo:srchmi}Thumbnail").Element("{urn:yahoo:srchmi}Width").Value),
                                                Summary = image.Element("{urn:yahoo:srchmi}Summary").Value
                                            };
            #endregion

            // Old results are cleared only after the load succeeds, so a failed search leaves them
            // shown.
            stackPanel1.Children.Clear();

            foreach (YahooImage yi in img_list)
            {
              Image img = new Image();
              ImageSourceConverter img_src = new ImageSourceConverter();
              // Converts the thumbnail URL string into an image source for the button.
              img.Source = (ImageSource)img_src.ConvertFromString(yi.Thumbnail);

              // Tag carries the large image URL to the click handler, and the tooltip puts the
              // summary below the title after a blank line.
              Button srch_button = new Button { Content = img, Width = yi.ThumbWidth, Height=yi.ThumbHeight, Tag = yi.LargeUrl, ToolTip = yi.Title + "\n\n" + yi.Summary };

              srch_button.Click += (object connected_button, RoutedEventArgs evt_args) =>
                {
                    // Missing.Value fills the optional AddPicture arguments the interop call takes
                    // by reference.
                    object missingValue = System.Reflection.Missing.Value;
                    try{
                    Globals.ThisAddIn.Application.Selection.InlineShapes.AddPicture((connected_button as System.Windows.Controls.Button).Tag.ToString(), ref missingValue, ref missingValue, ref missingValue);
                   }
                   catch(Exception e_pic)
                   {
                     System.Windows.MessageBox.Show(e_pic.Message,e_pic.GetType().Name);
                     // On failure the message is shown and the first custom task pane is removed.
                     Globals.ThisAddIn.CustomTaskPanes.RemoveAt(0);
                   }
                };

              stackPanel1.Children.Add(srch_button);
            }
            #region "Pagination"

            //Show "Forward" button 
            if (img_list.Count() >= 20)
            {
                // A page with 20 results may have more after it; Count() runs the query again over
                // the loaded document.
                buttonForward.Visibility = System.Windows.Visibility.Visible;
            }else{
              buttonForward.Visibility = System.Windows.Visibility.Hidden;
            }
// Back is shown only past the first page, since start 1 has nothing before it.
if (startVal > 1){
                buttonBack.Visibility = System.Windows.Visibility.Visible;
            }else{
              buttonBack.Visibility = System.Windows.Visibility.Hidden;
}
#endregion
        }
    }
}
