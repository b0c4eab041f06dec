/*
 * Drives the app through xUnit by navigating its root frame and pressing controls through the
 * stubs' Perform methods, then checking which page type the frame shows. xUnit builds a new
 * AppTests for each test, so each test gets a fresh App whose frame the constructor sends to
 * MainPage. Open picks a demo in RadListPicker1 and clicks the main page's button, and Press
 * clicks an application-bar button by its text. The stub frame swaps its Content before Navigate
 * returns, so each helper reads Shown right after the press to get the new page.
 */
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

    /// <summary>
    /// Assumes the page's Content is a StackPanel with exactly one child of type T; Single throws
    /// if there are none or several, failing the test.
    /// </summary>
    static T Child<T>(PhoneApplicationPage page) => ((StackPanel)page.Content).Children.OfType<T>().Single();

    /// <summary>
    /// An unknown name gives null, so a test fails at its first use of the list.
    /// </summary>
    static Selector List(PhoneApplicationPage page, string name) => (Selector)page.FindName(name);

    PhoneApplicationPage Open(int demo)
    {
        // Demo indexes 0 to 3 stand for the continuum, slide and swivel, tile and turnstile demos,
        // in the order the second test checks.
        List(Shown, "RadListPicker1").SelectedIndex = demo;
        Child<Button>(Shown).PerformClick();
        return Shown;
    }

    PhoneApplicationPage Press(string text)
    {
        // Throws, failing the test, if the shown page has no ApplicationBar or not exactly one
        // button with this text.
        Shown.ApplicationBar.Buttons.Single(b => b.Text == text).PerformClick();
        return Shown;
    }

    [Fact]
    public void StartsOnMainPageAndTheFrameBecomesTheRootVisual()
    {
        // A separate App shows that RootVisual is still null before the first navigation;
        // constructing it also replaces Application.Current.
        var started = new App();
        Assert.Null(started.RootVisual);
        started.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        Assert.IsType<MainPage>(started.RootFrame.Content);
        Assert.Same(started.RootFrame, started.RootVisual);
    }

    [Fact]
    public void MainPageOpensThePickedDemoAndTheFirstBeforeAnyPick()
    {
        // With no pick, the picker is still at index 0, because RadListPicker sets that in its
        // constructor, so the first demo opens.
        Child<Button>(Shown).PerformClick();
        Assert.IsType<ContinuumTransitionStartPage>(Shown);
        var starts = new[] { typeof(ContinuumTransitionStartPage), typeof(SlideAndSwivelTransitionStartPage), typeof(TileTransitionsStartPage), typeof(TurnstileAndSlideTransitionStartPage) };
        for (var demo = 0; demo < starts.Length; demo++)
        {
            // Each pass returns to MainPage, because Open uses that page's picker and button.
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            Assert.IsType(starts[demo], Open(demo));
        }
    }

    [Fact]
    public void ContinuumDemoGoesToTheEndPageAndBack()
    {
        var start = Open(0);
        var list = List(start, "ListBox1");
        Assert.Equal(new[] { "Conference preparation", "Annual report", "Family trip planning", "Moving the office" }, list.ItemsSource.Cast<ToDoItem>().Select(i => i.Name));
        list.PerformMouseLeftButtonUp();
        var end = Assert.IsType<ContinuumTransitionEndPage>(Shown);
        Assert.Same(list, start.GetValue(RadContinuumAnimation.ContinuumElementProperty));
        Assert.Same(end.FindName("PageHeader"), end.GetValue(RadSlideContinuumAnimation.HeaderElementProperty));
        Assert.Same(end.FindName("PageTitle"), end.GetValue(RadSlideContinuumAnimation.ApplicationHeaderElementProperty));
        Assert.IsType<MainPage>(Press("cancel"));
    }

    [Fact]
    public void SlideAndSwivelDemoGoesToTheEndPageAndBack()
    {
        Child<Button>(Open(1)).PerformClick();
        Assert.IsType<SlideAndSwivelTransitionEndPage>(Shown);
        Assert.IsType<MainPage>(Press("cancel"));
        Open(1);
        Assert.IsType<SlideAndSwivelTransitionEndPage>(Press("next"));
    }

    [Fact]
    public void TileDemoGoesToTheEndPageAndBack()
    {
        var start = Open(2);
        var tiles = List(start, "TileContainerListBox");
        tiles.PerformMouseLeftButtonUp();
        var end = Assert.IsType<TileTransitionEndPage>(Shown);
        Assert.Same(tiles, start.GetValue(RadTileAnimation.ContainerToAnimateProperty));
        var list = List(end, "ListBox1");
        // Counts the items whose icon path lacks "InActive"; exactly 4 must pass this filter.
        Assert.Equal(4, list.ItemsSource.Cast<ToDoItem>().Count(i => !i.Icon.OriginalString.Contains("InActive")));
        Assert.Same(list, end.GetValue(RadTileAnimation.ContainerToAnimateProperty));
        Assert.IsType<MainPage>(Press("cancel"));
    }

    void NextSelectsOnlyWhenNothingIsSelected(int demo, string name, Type end, int whenNone)
    {
        // The first pass leaves the list unselected, so next must set whenNone. The second pass
        // selects 3 first, so next must leave it at 3. The list stays readable after navigation
        // because the test holds the start page's object.
        var list = List(Open(demo), name);
        Assert.IsType(end, Press("next"));
        Assert.Equal(whenNone, list.SelectedIndex);
        Press("cancel");
        list = List(Open(demo), name);
        list.SelectedIndex = 3;
        Press("next");
        Assert.Equal(3, list.SelectedIndex);
        Press("cancel");
    }

    [Fact]
    public void NextSelectsAnnualReportOrTheThirdTileOnlyWhenNothingIsSelected()
    {
        // Continuum expects index 1, "Annual report" in the names checked above, and the tile demo
        // expects index 2, the third tile.
        NextSelectsOnlyWhenNothingIsSelected(0, "ListBox1", typeof(ContinuumTransitionEndPage), 1);
        NextSelectsOnlyWhenNothingIsSelected(2, "TileContainerListBox", typeof(TileTransitionEndPage), 2);
    }

    [Fact]
    public void TurnstileAndSlideDemoGoesToTheEndPageAndBack()
    {
        var list = List(Open(3), "ListBox1");
        Assert.Equal(4, list.ItemsSource.Cast<ToDoItem>().Count());
        list.PerformMouseLeftButtonUp();
        Assert.IsType<TurnstileAndSlideTransitionEndPage>(Shown);
        Assert.IsType<MainPage>(Press("cancel"));
        Open(3);
        Assert.IsType<TurnstileAndSlideTransitionEndPage>(Press("next"));
    }
}
