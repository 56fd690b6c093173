/*
 * A draggable tip window shows a caller-supplied title, message and checkbox caption, and reports
 * through IsNotShowAgain whether the checkbox was ticked when OK was pressed.
 */
using System.Windows;
using System.Windows.Input;

namespace CamShop.Views.SubWindows
{
    /// <summary>
    /// Interaction logic for DocumentCanEditTips.xaml
    /// </summary>
    public partial class DocumentCanEditTips : Window
    {
        public bool? IsNotShowAgain { get; set; }
        /// <summary>
        /// IsNotShowAgain starts false, so closing by any path other than the OK button reports
        /// false.
        /// </summary>
        public DocumentCanEditTips(string title, string content, string showAgain)
        {
            InitializeComponent();
            this.IsNotShowAgain = false;
            this.TipsTb.Text = title;
            this.ContentTb.Text = content;
            this.ShowAgainTb.Content = showAgain;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OK_Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
            // A three-state checkbox can report null, which is mapped to false so callers only see
            // true or false; setting the flag after Close still works because the window object
            // stays readable.
            if (this.ShowAgainTb.IsChecked == null)
                this.IsNotShowAgain = false;
            else
                this.IsNotShowAgain = this.ShowAgainTb.IsChecked;
        }

        /// <summary>
        /// DragMove lets the user move the window by pressing the left button anywhere that raises
        /// this handler and dragging.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
    }
}
