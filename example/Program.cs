// The phone's part: it creates the app, navigates its frame to the first page and prints the page shown.
using System;
using MetroPageTransitions;

var app = new App();
app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
Console.WriteLine(app.RootFrame.Content.GetType().Name + " is shown");
