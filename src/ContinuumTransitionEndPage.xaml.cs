/*
 * Destination page of the continuum demo. It hands its header and title to the slide-continuum
 * animation, and its cancel button navigates to the main page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Microsoft.Phone.Controls;

namespace MetroPageTransitions
{
    public partial class ContinuumTransitionEndPage : PhoneApplicationPage
    {
        public ContinuumTransitionEndPage()
        {
            InitializeComponent();
            // This runs after InitializeComponent, because PageHeader and PageTitle only exist
            // once the XAML has loaded.
            SetValue(RadSlideContinuumAnimation.HeaderElementProperty, PageHeader);
            SetValue(RadSlideContinuumAnimation.ApplicationHeaderElementProperty, PageTitle);
        }
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }
    }
}
