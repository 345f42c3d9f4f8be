/*
 * The page serves as its own binding context, exposing a command that shows an alert, a date taken
 * at construction and two string lists. Its button handlers push pages only through
 * SafeNavigationHelper.NavigateOnlyOnceToPageType, an editor handler swaps a placeholder label's
 * text, and radio button changes go to App.IosRadioButton.
 */
namespace GalroFen;

using System;
using System.Collections.Generic;
using GalroFen.CustomRenderers;

public partial class MainPage : ContentPage
{
    public Command TextCommand { get; set; }

    public DateTime CustomDateTime { get; set; }

    public List<string> Test1 { get; set; }

    public List<string> Test2 { get; set; }

    public MainPage()
    {
        InitializeComponent();
        TextCommand = new Command(() => { DisplayAlert("Åben", "", "Ok"); });

        CustomDateTime = DateTime.Now;
        Test1 = new List<string> { "1", "2", "3" };
        Test2 = new List<string> { "1", "2", "3" };
        // Assigned last, so bindings see the values set above; these plain properties raise no
        // change notifications if reassigned later.
        BindingContext = this;
    }


    /// <summary>
    /// The cast throws InvalidCastException unless the app's main page is a NavigationPage.
    /// </summary>
    protected override void OnAppearing()
    {
        ((NavigationPage)Application.Current.MainPage).BarBackgroundColor = Color.FromArgb("#1978d4");
        base.OnAppearing();
    }

    private void Button_Clicked(object sender, EventArgs e)
    {
        // The push is wrapped in a lambda so the helper, given the Dispatcher and target page
        // type, decides whether it runs.
        Helpers.SafeNavigationHelper.NavigateOnlyOnceToPageType<WebView>(Dispatcher, () =>
        {
            Navigation.PushAsync(new WebView());
        });
    }

    private void SmallButton_Clicked(object sender, EventArgs e)
    {
        Helpers.SafeNavigationHelper.NavigateOnlyOnceToPageType<JourneyCompanyPage>(Dispatcher, () =>
        {
            Navigation.PushAsync(new JourneyCompanyPage());
        });
    }

    /// <summary>
    /// The two checks are complementary, so exactly one branch runs on each text change.
    /// </summary>
    private void CustomEditor_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Hvis der er skrevet noget, skjul placeholder teksten
        if (!string.IsNullOrEmpty(e.NewTextValue))
        {
            lblPlaceholderText.Text = ""; // Tom placeholder tekst
        }

        // Hvis der er ingen tekst, vis placeholder-teksten igen
        if (string.IsNullOrEmpty(e.NewTextValue))
        {
            lblPlaceholderText.Text = "Hvor vil du samles op? Du skal bare skrive det her";
        }
    }

    private void RadioButton_CheckedChanged(object sender, CheckedChangedEventArgs e)
    {
        App.IosRadioButton(sender, e);
    }
}
