/*
 * Drives GalroFen's pages through the stub controls. Each test builds an App, finds controls in
 * the top page's tree by type or text, and fires their events directly. It then checks the
 * navigation stack, the text, the visual state or the console output. The stub dispatcher runs a
 * navigation at once, so a result can be checked right after a click without waiting.
 */
namespace GalroFen.Tests;

using Microsoft.Maui.Controls;
using Xunit;

// Appen har statisk tilstand: én testklasse
public class AppTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets a new App and navigation page,
    /// and Application.Current points to that App.
    /// </summary>
    readonly NavigationPage navigation = (NavigationPage)new App().MainPage;

    IEnumerable<Element> Page => navigation.NavigationStack[^1].GetVisualTreeDescendants();

    /// <summary>
    /// Presses the button with the given text twice and returns the page types on the stack, so a
    /// test can see whether the second press added a page.
    /// </summary>
    Type[] DoubleTap(string text)
    {
        var button = Page.OfType<Button>().Single(b => b.Text == text);
        button.SendClicked();
        button.SendClicked();
        return navigation.NavigationStack.Select(p => p.GetType()).ToArray();
    }

    [Fact]
    public void AppStartsWithMainPageUnderBlueBar()
    {
        navigation.SendAppearing();
        Assert.IsType<MainPage>(Assert.Single(navigation.NavigationStack));
        Assert.Equal("#1978D4", navigation.BarBackgroundColor.ToArgbHex());
    }

    [Fact]
    public void DoubleTapOpensOneWebViewAndAgainAfterBack()
    {
        Assert.Equal([typeof(MainPage), typeof(WebView)], DoubleTap("Sekundær KNAP"));
        // The stub's PopAsync finishes at once, so the next press starts from MainPage again and
        // shows that the guard against double navigation has been released.
        navigation.PopAsync();
        Assert.Equal([typeof(MainPage), typeof(WebView)], DoubleTap("DISABLED KNAP"));
    }

    [Fact]
    public void DoubleTapOnSmallButtonOpensOneJourneyCompanyPage()
    {
        Assert.Equal([typeof(MainPage), typeof(JourneyCompanyPage)], DoubleTap("Lille KNAP"));
    }

    [Fact]
    public void WritingHidesPlaceholderAndEmptyingShowsIt()
    {
        // Relies on the placeholder being the first Label in the tree, which lists each parent
        // before its children.
        var placeholder = Page.OfType<Label>().First();
        var editor = Page.OfType<Editor>().Single();
        editor.Text = "Kirkegade 4";
        Assert.Equal("", placeholder.Text);
        editor.Text = "";
        Assert.Equal("Hvor vil du samles op? Du skal bare skrive det her", placeholder.Text);
    }

    [Fact]
    public void CheckingRadioButtonSetsItsState()
    {
        var radio = Page.OfType<RadioButton>().First();
        radio.IsChecked = true;
        Assert.Equal("Checked", radio.VisualState);
        radio.IsChecked = false;
        Assert.Equal("Unchecked", radio.VisualState);
    }

    [Fact]
    public void TappingForsideShowsAlert()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // The stub's DisplayAlert writes "Alert: title message [cancel]" to the console, so
        // redirecting Console.Out lets the regex check the title and the cancel text.
        Page.OfType<TapGestureRecognizer>().First().Command.Execute(null);
        Assert.Matches("Åben.*Ok", output.ToString());
    }
}
