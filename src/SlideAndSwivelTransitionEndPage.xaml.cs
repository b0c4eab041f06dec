/*
 * Destination page of the slide-and-swivel demo. It builds its layout, and on cancel it navigates
 * forward to the main page instead of going back.
 */
namespace MetroPageTransitions
{
    using System;

    using Microsoft.Phone.Controls;

    public partial class SlideAndSwivelTransitionEndPage : PhoneApplicationPage
    {
        public SlideAndSwivelTransitionEndPage()
        {
            this.InitializeComponent();
        }
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }
    }
}
