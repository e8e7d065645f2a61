/*
 * Shows a competition name and a round label. It reads the first two lines of a text file in the
 * data folder, and it takes the font size, top margin, background and optional colour from the
 * Round element of the layout XML.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ProjectorClient.ViewModels
{
    public class RoundViewModel : ProjectorClientViewModelBase
    {
        public string Round { get; set; }
        public string Competition { get; set; }
        public double HeaderTopMargin { get; set; }

        public double FontSize { get; set; }

        protected override void LoadData()
        {
            var file = Properties.Settings.Default.DataPath + "\\Round.txt";
            if (!File.Exists(file))
                return;

            var reader = new StreamReader(file);

            // Line one is the competition and line two the round; a one-line file leaves Round
            // null, and lines after the second are ignored.
            Competition = reader.ReadLine();
            Round = reader.ReadLine();
            reader.Close();
        }

        protected override void LoadLayout(string path)
        {
            XDocument xmlDocument;
            using (var reader = new StreamReader(path))
                xmlDocument = XDocument.Load(reader);
            var layout = xmlDocument.Root.Elements().FirstOrDefault(x => x.Name == "Round");

            Height = double.Parse(layout.Attributes("Height").First().Value);
            Width = double.Parse(layout.Attributes("Width").First().Value);
            BackgroundImageFile = layout.Attributes("BackgroundImage").First().Value;

            var headerLayout = layout.Element("Header");

            // Both values come from the Header element, which the layout must contain, and
            // double.Parse reads them with the current culture's decimal separator.
            FontSize = double.Parse(headerLayout.Attributes("FontSize").First().Value);
            HeaderTopMargin = double.Parse(headerLayout.Attributes("TopMargin").First().Value);

            if (layout.Attributes("FontColor").Any())
            {
                var color = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(layout.Attributes("FontColor").First().Value);
                TextColor = new System.Windows.Media.SolidColorBrush(color);
            }

        }
    }
}
