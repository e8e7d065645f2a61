/*
 * Shared base for the projector screens. Construction loads the layout XML from the Content folder
 * under the working directory, then the background image named by that layout, then the screen's
 * data.
 */
using GalaSoft.MvvmLight;
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ProjectorClient.ViewModels
{
    public abstract class ProjectorClientViewModelBase : ViewModelBase
    {
        protected abstract void LoadData();
        protected abstract void LoadLayout(string file);

        public ProjectorClientViewModelBase()
        {
            var file = Environment.CurrentDirectory + "\\Content\\layout.xml";
            LoadLayout(file);

            // LoadLayout must set BackgroundImageFile before this line, because the image path is
            // built from it.
            file = Environment.CurrentDirectory + "\\Content\\" + BackgroundImageFile;
            BackgroundImage = new System.Windows.Media.Imaging.BitmapImage(new Uri(file));

            LoadData();
        }
        public ImageSource BackgroundImage { get; set; }
        public System.Windows.Media.Brush TextColor { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public string BackgroundImageFile { get; set; }
    }
}
