/*
 * Code-behind for a registration dialog; the constructor only loads the XAML-defined layout and
 * adds no behavior.
 */
using System.Windows;
using System.Windows.Controls;
using CamShop.Enums;
using CamShop.Model;
using Microsoft.Win32;

namespace CamShop.Views.SubWindows
{
    /// <summary>
    /// RegistrationDialog.xaml
    /// </summary>
    public partial class RegistrationDialog : Window
    {
        public RegistrationDialog()
        {
            InitializeComponent();
        }
    }
}
