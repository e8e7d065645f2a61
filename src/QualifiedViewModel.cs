/*
 * Shows a heading and a list of competitors who qualified. Sizes and colours come from the
 * Qualified element of the layout XML, and the content comes from a text file in the data folder.
 * The base constructor runs LoadLayout first and LoadData second. LoadData fills a plain List in
 * file order, so each line, repeated numbers included, yields one entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ProjectorClient.ViewModels
{
    public class QualifiedViewModel : ProjectorClientViewModelBase
    {
        public string Title { get; set; }
        /// <summary>
        /// The field initializer runs before the base constructor, so LoadData can add to this list
        /// during construction.
        /// </summary>
        public List<Qualified> Qualifieds { get; set; } = new List<Qualified>();

        public double HeaderFontSize { get; set; }
        
        public double HeaderTopMargin { get; set; }
        public double ContentTopMargin { get; set; }

        public double ContentFontSize { get; set; }

        public double HeaderHeight { get; set; }

        /// <summary>
        /// File format: the first line is the qualifying target, shown as "Qualified for
        /// &lt;line&gt;". Each remaining line is one competitor; blank lines are skipped.
        /// </summary>
        protected override void LoadData()
        {
            var file = Properties.Settings.Default.DataPath + "\\Qualified.txt";
            if (!File.Exists(file))
                return;

            using (var reader = new StreamReader(file))
            {
                // On an empty file ReadLine returns null, which concatenation treats as empty, so
                // Title becomes "Qualified for ".
                Title = "Qualified for " + reader.ReadLine();

                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();
                    // Each non-blank line needs at least three comma-separated fields. Commas are
                    // not escaped, so a comma inside a name moves Country and Place along.
                    if (string.IsNullOrWhiteSpace(line))
                        continue;
                    var data = line.Split(new[] { ',' });

                    var qualified = new Qualified(data);
                    Qualifieds.Add(qualified);
                }
            }

        }

        protected override void LoadLayout(string path)
        {
            XDocument xmlDocument;
            using (var reader = new StreamReader(path))
                xmlDocument = XDocument.Load(reader);
            var layout = xmlDocument.Root.Elements().FirstOrDefault(x => x.Name == "Qualified");

            Height = double.Parse(layout.Attributes("Height").First().Value);
            Width = double.Parse(layout.Attributes("Width").First().Value);
            BackgroundImageFile = layout.Attributes("BackgroundImage").First().Value;

            var headerLayout = layout.Element("Header");
            var contentLayout = layout.Element("Content");

            // Without both Header and Content elements the method stops here. Font sizes and
            // margins stay at 0, and FontColor is skipped even when the layout element has one.
            if (headerLayout == null || contentLayout == null)
                return;

            HeaderFontSize = double.Parse(headerLayout.Attributes("FontSize").First().Value);
            HeaderTopMargin = double.Parse(headerLayout.Attributes("TopMargin").First().Value);
            HeaderHeight = double.Parse(headerLayout.Attributes("Height").First().Value);

            ContentTopMargin = double.Parse(contentLayout.Attributes("TopMargin").First().Value);
            ContentFontSize = double.Parse(contentLayout.Attributes("FontSize").First().Value);

            if(layout.Attributes("FontColor").Any())
            {
                var color = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(layout.Attributes("FontColor").First().Value);
                TextColor = new System.Windows.Media.SolidColorBrush(color);
            }
            
        }
    }
}
