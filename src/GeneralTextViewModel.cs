/*
 * Supplies a screen with a heading and free text. The layout step reads sizes, margins, the
 * background and an optional colour from the GeneralText element of the layout XML. The data step
 * splits a text file into a one-line header and the remaining body. The base constructor runs
 * LoadLayout before LoadData, so the layout values are set before the text is read.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ProjectorClient.ViewModels
{
    public class GeneralTextViewModel : ProjectorClientViewModelBase
    {
        public string Header { get; set; }
        public string Body { get; set; }

        public double HeaderTopMargin { get; set; }
        public double ContentTopMargin { get; set; }

        public double HeaderHeight { get; set; }

        public double HeaderFontSize { get; set; }
        public double ContentFontSize { get; set; }

        protected override void LoadData()
        {
            // The file sits in the configured data folder; when it is missing, Header and Body
            // stay null and no text is shown.
            var file = Properties.Settings.Default.DataPath + "\\GeneralText.txt";
            if (!File.Exists(file))
                return;

            var reader = new StreamReader(file);
            // Only the first line becomes Header; everything after it, line breaks included, goes
            // into Body.
            Header = reader.ReadLine();
            Body = reader.ReadToEnd();
            reader.Close();
        }

        protected override void LoadLayout(string path)
        {
            XDocument xmlDocument;
            using (var reader = new StreamReader(path))
                xmlDocument = XDocument.Load(reader);
            var layout = xmlDocument.Root.Elements().FirstOrDefault(x => x.Name == "GeneralText");

            Height = double.Parse(layout.Attributes("Height").First().Value);
            Width = double.Parse(layout.Attributes("Width").First().Value);
            BackgroundImageFile = layout.Attributes("BackgroundImage").First().Value;

            var headerLayout = layout.Element("Header");
            var contentLayout = layout.Element("Content");

            HeaderFontSize = double.Parse(headerLayout.Attributes("FontSize").First().Value);
            HeaderTopMargin = double.Parse(headerLayout.Attributes("TopMargin").First().Value);
            HeaderHeight = double.Parse(headerLayout.Attributes("Height").First().Value);

            ContentTopMargin = double.Parse(contentLayout.Attributes("TopMargin").First().Value);
            ContentFontSize = double.Parse(contentLayout.Attributes("FontSize").First().Value);

            // TextColor is set only when the FontColor attribute exists; otherwise it keeps its
            // previous value, which is null after construction.
            if (layout.Attributes("FontColor").Any())
            {
                var color = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(layout.Attributes("FontColor").First().Value);
                TextColor = new System.Windows.Media.SolidColorBrush(color);
            }
        }
    }
}
