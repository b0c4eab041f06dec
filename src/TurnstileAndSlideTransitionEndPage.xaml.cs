/*
 * Destination page of the turnstile-and-slide demo. It builds its layout, and on cancel it
 * navigates forward to the main page.
 */
namespace MetroPageTransitions
{
    using System;

    using Microsoft.Phone.Controls;

    public partial class TurnstileAndSlideTransitionEndPage : PhoneApplicationPage
    {
        public TurnstileAndSlideTransitionEndPage()
        {
            this.InitializeComponent();
        }
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }
    }
}
