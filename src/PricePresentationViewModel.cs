/*
 * Shows a title and a list of competitors read from a comma-separated text file, styled by the
 * PricePresentation element of the layout XML. The base constructor loads the layout and then the
 * data. UpdatePlacings reruns the data load later and adds to the same ObservableCollection, so a
 * bound view sees the inserted rows. Each line becomes a Qualified, and the collection keeps one
 * entry per competitor number.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ProjectorClient.ViewModels
{
    class PricePresentationViewModel : ProjectorClientViewModelBase
    {
        public string Title { get; set; }
        /// <summary>
        /// The field initializer runs before the base constructor, so the collection already exists
        /// when that constructor calls LoadData.
        /// </summary>
        public ObservableCollection<Qualified> Qualifieds { get; set; } = new ObservableCollection<Qualified>();

        public double HeaderFontSize { get; set; }
        
        public double HeaderTopMargin { get; set; }
        public double ContentTopMargin { get; set; }

        public double ContentFontSize { get; set; }

        public double HeaderHeight { get; set; }
        public double FooterHeight { get; set; }

        public System.Windows.Media.Brush HeaderBrush { get; set; }
        public System.Windows.Media.Brush ContentBrush { get; set; }

        /// <summary>
        /// Rereads the file without clearing Qualifieds: Title is replaced, new numbers are added,
        /// and entries already present keep their earlier data.
        /// </summary>
        public void UpdatePlacings()
        {
            LoadData();
        }

        /// <summary>
        /// File format: a title line, then one "number,name,country[,place]" line per competitor.
        /// Blank lines are skipped.
        /// </summary>
        protected override void LoadData()
        {
            var file = Properties.Settings.Default.DataPath + "\\PricePresentation.txt";
            if (!File.Exists(file))
                return;

            using (var reader = new StreamReader(file))
            {
                Title = reader.ReadLine();

                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();
                    if (string.IsNullOrWhiteSpace(line))
                        continue;
                    var data = line.Split(new[] { ',' });

                    var couple = new Qualified(data);

                    // The first competitor is appended to the empty list; later ones go to the
                    // front only if their number is new. The list therefore ends up in reverse
                    // file order with duplicates dropped. Example: lines for numbers 5, 3, 5, 8
                    // give 8, 3, 5.
                    if(!Qualifieds.Any(q => q.Number == couple.Number )&& Qualifieds.Any())
                        Qualifieds.Insert(0, couple);
                    else if(!Qualifieds.Any())
                        Qualifieds.Add(couple);
                }
            }
        }

        protected override void LoadLayout(string path)
        {
            XDocument xmlDocument;
            using (var reader = new StreamReader(path))
                xmlDocument = XDocument.Load(reader);
            var layout = xmlDocument.Root.Elements().FirstOrDefault(x => x.Name == "PricePresentation");

            Height = double.Parse(layout.Attributes("Height").First().Value);
            Width = double.Parse(layout.Attributes("Width").First().Value);
            BackgroundImageFile = layout.Attributes("BackgroundImage").First().Value;

            var headerLayout = layout.Element("Header");
            var contentLayout = layout.Element("Content");
            var footerLayout = layout.Element("Footer");

            HeaderFontSize = double.Parse(headerLayout.Attributes("FontSize").First().Value);
            HeaderTopMargin = double.Parse(headerLayout.Attributes("TopMargin").First().Value);
            HeaderHeight = double.Parse(headerLayout.Attributes("Height").First().Value);
            // Header text is black unless the Header element carries its own FontColor, which
            // ColorConverter accepts as a colour name or a hex string.
            HeaderBrush = headerLayout.Attribute("FontColor") != null ? new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(headerLayout.Attribute("FontColor").Value)) : System.Windows.Media.Brushes.Black;



            ContentTopMargin = double.Parse(contentLayout.Attributes("TopMargin").First().Value);
            ContentFontSize = double.Parse(contentLayout.Attributes("FontSize").First().Value);
            // The footer height comes from an attribute named FooterHeight, not Height as in
            // Header.
            FooterHeight = double.Parse(footerLayout.Attributes("FooterHeight").First().Value);
            ContentBrush = contentLayout.Attribute("FontColor") != null ? new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(contentLayout.Attribute("FontColor").Value)) : System.Windows.Media.Brushes.Black;


            // TextColor is separate from the header and content brushes and stays unset when the
            // layout element has no FontColor.
            if (layout.Attributes("FontColor").Any())
            {
                var color = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(layout.Attributes("FontColor").First().Value);
                TextColor = new System.Windows.Media.SolidColorBrush(color);
            }
        }
    }
}
