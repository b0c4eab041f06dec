namespace MetroPageTransitions
{
    using System;

    using Microsoft.Phone.Controls;

    /// <summary>
    /// Row data for the continuum, tile and turnstile lists: Name is display text and Icon is a
    /// relative image path.
    /// </summary>
    public class ToDoItem
    {
        public string Name { get; set; }
        public Uri Icon { get; set; }
    }

    public partial class TurnstileAndSlideTransitionStartPage : PhoneApplicationPage
    {
        public TurnstileAndSlideTransitionStartPage()
        {
            this.InitializeComponent();
            var items = new System.Collections.Generic.List<ToDoItem>();
            items.Add(new ToDoItem { Name = "Conference preparation", Icon = new Uri("Images/SmallTile1Active.png", UriKind.Relative) });
            items.Add(new ToDoItem { Name = "Annual report", Icon = new Uri("Images/SmallTile7InActive.png", UriKind.Relative) });
            items.Add(new ToDoItem { Name = "Family trip planning", Icon = new Uri("Images/SmallTile12InActive.png", UriKind.Relative) });
            items.Add(new ToDoItem { Name = "Moving the office", Icon = new Uri("Images/SmallTile14InActive.png", UriKind.Relative) });
            
            this.ListBox1.ItemsSource = items;
        }

        /// <summary>
        /// Any mouse-up on the list navigates; the item that was hit is not read.
        /// </summary>
        private void ListBox1_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {            
            this.NavigationService.Navigate(new Uri("/TurnstileAndSlideTransitionEndPage.xaml", UriKind.Relative));
        }

        private void AppBarNextButton_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/TurnstileAndSlideTransitionEndPage.xaml", UriKind.Relative));
        }
    }
}
