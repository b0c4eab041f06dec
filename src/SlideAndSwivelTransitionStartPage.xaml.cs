/*
 * Start page of the slide-and-swivel demo. The on-page button and the app-bar button both navigate
 * to the same end page and pass no data.
 */
namespace MetroPageTransitions
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using Microsoft.Phone.Controls;

    public partial class SlideAndSwivelTransitionStartPage : PhoneApplicationPage
    {
        public SlideAndSwivelTransitionStartPage()
        {
            this.InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/SlideAndSwivelTransitionEndPage.xaml", UriKind.Relative));
        }

        /// <summary>
        /// App-bar buttons raise Click with plain EventArgs, so this handler stands apart from
        /// Button_Click even though it does the same thing.
        /// </summary>
        private void AppBarNextButton_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/SlideAndSwivelTransitionEndPage.xaml", UriKind.Relative));
        }
    }
}
