/*
 * Code-behind for a tutorial window that loads its XAML layout and exposes a nullable
 * IsNotShowAgain flag, which the constructor leaves null.
 */
using System.Windows;
using System.Windows.Controls;
using CamShop.ViewModels.Visualizer;

namespace CamShop.Views.SubWindows
{
    /// <summary>
    /// CloudRecogTutorialWindow.xaml
    /// </summary>
    public partial class CloudRecogTutorialWindow : Window
    {
        public bool? IsNotShowAgain { get; set; }

        public CloudRecogTutorialWindow()
        {
            InitializeComponent();
        }
        
    }
}
