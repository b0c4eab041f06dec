/*
 * Start page of the continuum demo. It fills a list with four sample to-do items. A tap on the
 * list or the app-bar button marks the list as the continuum element and then navigates to the end
 * page. Both paths go through DoNavigate, so the animation source is always set before navigation.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.Phone.Controls;
using Telerik.Windows.Controls;

namespace MetroPageTransitions
{
    public partial class ContinuumTransitionStartPage : PhoneApplicationPage
    {
        public ContinuumTransitionStartPage()
        {
            InitializeComponent();
            var items = new System.Collections.Generic.List<ToDoItem>();
            items.Add(new ToDoItem { Name = "Conference preparation", Icon = new Uri("Images/SmallTile1Active.png", UriKind.Relative) });
            items.Add(new ToDoItem { Name = "Annual report", Icon = new Uri("Images/SmallTile7InActive.png", UriKind.Relative) });
            items.Add(new ToDoItem { Name = "Family trip planning", Icon = new Uri("Images/SmallTile12InActive.png", UriKind.Relative) });
            items.Add(new ToDoItem { Name = "Moving the office", Icon = new Uri("Images/SmallTile14InActive.png", UriKind.Relative) });
            
            ListBox1.ItemsSource = items;
        }

        private void ListBox1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DoNavigate();
        }

        private void AppBarNextButton_Click(object sender, EventArgs e)
        {
            
            // With no selection, the button selects index 1, the second item ("Annual report"),
            // before navigating; an existing selection is kept.
            if (ListBox1.SelectedItem == null)
                ListBox1.SelectedIndex = 1;
            
            DoNavigate();
        }

        private void DoNavigate()
        {
            // This is set on the page itself just before navigating, so the animation takes
            // ListBox1 as its source.
            SetValue(RadContinuumAnimation.ContinuumElementProperty, ListBox1);
            this.NavigationService.Navigate(new Uri("/ContinuumTransitionEndPage.xaml", UriKind.Relative));
        }
    }
}
