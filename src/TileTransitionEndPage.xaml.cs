/*
 * Destination page of the tile demo. It names its list box as the container for the tile animation
 * and fills it with four sample to-do items, all with active icons. Cancel navigates to the main
 * page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Microsoft.Phone.Controls;

namespace MetroPageTransitions
{
    public partial class TileTransitionEndPage : PhoneApplicationPage
    {
        public TileTransitionEndPage()
        {
            InitializeComponent();
            // This is registered right after InitializeComponent, once ListBox1 exists; the items
            // are then bound before the page is shown.
            SetValue(RadTileAnimation.ContainerToAnimateProperty, ListBox1);
            var items = new System.Collections.Generic.List<ToDoItem>();
            items.Add(new ToDoItem { Name = "Conference preparation", Icon = new Uri("Images/SmallTile1Active.png", UriKind.Relative) });
            items.Add(new ToDoItem { Name = "Annual report", Icon = new Uri("Images/SmallTile7Active.png", UriKind.Relative) });
            items.Add(new ToDoItem { Name = "Family trip planning", Icon = new Uri("Images/SmallTile12Active.png", UriKind.Relative) });
            items.Add(new ToDoItem { Name = "Moving the office", Icon = new Uri("Images/SmallTile14Active.png", UriKind.Relative) });
            
            ListBox1.ItemsSource = items;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }
    }
}
