/*
 * Start page of the tile demo. A tap on the tile list or the app-bar button sets that list as the
 * tile animation container and navigates to the tile end page.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.Phone.Controls;
using Telerik.Windows.Controls;

namespace MetroPageTransitions
{
    public partial class TileTransitionsStartPage : PhoneApplicationPage
    {
        public TileTransitionsStartPage()
        {
            InitializeComponent();
        }

        private void RunTransition(object sender, MouseButtonEventArgs e)
        {
            DoNavigate();
        }

        private void DoNavigate()
        {
            SetValue(RadTileAnimation.ContainerToAnimateProperty, TileContainerListBox);
            NavigationService.Navigate(new Uri("/TileTransitionEndPage.xaml", UriKind.Relative));
        }

        private void AppBarNextButton_Click(object sender, EventArgs e)
        {
            // With no selection, the button first selects index 2, the third tile; an existing
            // selection is kept.
            if (TileContainerListBox.SelectedItem == null)
                TileContainerListBox.SelectedIndex = 2;              
            DoNavigate();                
        }

    }
}
