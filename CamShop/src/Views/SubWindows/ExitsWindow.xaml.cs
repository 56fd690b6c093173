/*
 * Window whose button handler ends the whole application at once by killing the current process,
 * so normal shutdown steps such as window Closing handlers and application exit events do not run.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace CamShop.Views.SubWindows
{
    /// <summary>
    /// Interaction logic for ExitsWindow.xaml
    /// </summary>
    public partial class ExitsWindow : Window
    {
        public ExitsWindow()
        {
            InitializeComponent();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            using (System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess())
            {
                currentProcess.Kill();
            }
        }
    }
}
