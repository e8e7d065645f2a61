/*
 * Holds one competitor parsed from a split text line, and loads a flag image named after the
 * country from Content\Flags when such a file exists.
 */
using System.Windows.Media;

namespace ProjectorClient.ViewModels
{
    public class Qualified
    {
        public Qualified(string[] data)
        {
            this.Number = data[0];
            this.Name = data[1];
            this.Country = data[2];

            // Fields are positional: "7,Name,NOR,2" gives Number 7, Country NOR and Place 2; with
            // only three fields Place stays null.
            if(data.Length > 3)
                Place = data[3];

            var path = System.Environment.CurrentDirectory + "\\Content\\Flags\\" + Country + ".png";

            if(System.IO.File.Exists(path))
                this.CountryFlag = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(path));
        }

        public string Number { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }

        public ImageSource CountryFlag { get; set; }
        public string CountryWithComma { get { return ", " + this.Country; } }
        public string Place { get; set; }
    }
}
