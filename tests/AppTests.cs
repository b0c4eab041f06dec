using System;
using System.Linq;
using System.Windows.Controls;
using MetroPageTransitions;
using Microsoft.Phone.Controls;
using Telerik.Windows.Controls;
using Xunit;

// App sets Application.Current, so every test stays in this one class and they run one at a time.
public class AppTests
{
    readonly App app = new App();

    public AppTests() => app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));

    PhoneApplicationPage Shown => (PhoneApplicationPage)app.RootFrame.Content;

    static T Child<T>(PhoneApplicationPage page) => ((StackPanel)page.Content).Children.OfType<T>().Single();

    static Selector List(PhoneApplicationPage page, string name) => (Selector)page.FindName(name);

    PhoneApplicationPage Open(int demo)
    {
        List(Shown, "RadListPicker1").SelectedIndex = demo;
        Child<Button>(Shown).PerformClick();
        return Shown;
    }

    PhoneApplicationPage Press(string text)
    {
        Shown.ApplicationBar.Buttons.Single(b => b.Text == text).PerformClick();
        return Shown;
    }

    [Fact]
    public void StartsOnMainPageAndTheFrameBecomesTheRootVisual()
    {
        var started = new App();
        Assert.Null(started.RootVisual);
        started.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        Assert.IsType<MainPage>(started.RootFrame.Content);
        Assert.Same(started.RootFrame, started.RootVisual);
    }
}
