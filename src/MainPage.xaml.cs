/*
 * Entry page where the user picks a demo in a list picker and navigates to it by name.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;

namespace MetroPageTransitions
{
    public partial class MainPage : PhoneApplicationPage
    {
        public MainPage()
        {
            this.InitializeComponent();
        }

         private void OpenDemo(object sender, RoutedEventArgs e)
        {
            // The picked item's Tag is the page prefix: a Tag of "TileTransition" gives
            // "/TileTransitionStartPage.xaml".
            this.NavigationService.Navigate(new Uri("/" + (this.RadListPicker1.SelectedItem as Telerik.Windows.Controls.RadListPickerItem).Tag + "StartPage.xaml", UriKind.Relative));
        }
    }
}
