/*
 * Extends TextBox to show whether its content is valid through its border color, rechecking on
 * every text change: black when valid, red otherwise. IsEmail picks the rule, either non-empty
 * text or a full email-pattern match.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LanleVel.Controls.Transforms;

namespace CamShop.Controls
{
    public class InvaildTextBox : TextBox
    {
        public InvaildTextBox()
        {
            // Validation runs only on TextChanged, so the border keeps its default look until the
            // first edit.
            this.TextChanged += InvaildTextBox_TextChanged;
        }

        private void InvaildTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (IsEmail)
                {
                    if (string.IsNullOrEmpty(Text)) this.BorderBrush = Brushes.Red;
                    Regex reg = new Regex(@"^[\w-.]+@([\w-]+\.)+[a-zA-Z]{2,}$");
                    Match ma = reg.Match(Text);
                    if (ma.Success) this.BorderBrush = Brushes.Black;
                    else this.BorderBrush = Brushes.Red;
                }
                else
                {
                    if (!string.IsNullOrEmpty(Text)) this.BorderBrush = Brushes.Black;
                    else this.BorderBrush = Brushes.Red;
                }

            }
            catch (Exception ex)
            {

                LogService.WriteLog(ex.Message);
            }
        }

        public bool IsEmail
        {
            get { return (bool)GetValue(IsEmailProperty); }
            set { SetValue(IsEmailProperty, value); }
        }
        public static readonly DependencyProperty IsEmailProperty =
        DependencyProperty.Register("IsEmail", typeof(bool), typeof(InvaildTextBox));

   
    }
}
