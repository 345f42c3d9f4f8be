namespace GalroFen;

public partial class App : Application
{
    public App()
    {
        InitializeComponent();
        // Wrapped in a NavigationPage so pages can be pushed and its stack read.
        MainPage = new NavigationPage(new MainPage());
    }

    // iOS sætter ikke selv CheckedStates på en RadioButton med skabelon
    public static void IosRadioButton(object sender, CheckedChangedEventArgs e)
    {
        VisualStateManager.GoToState((RadioButton)sender, e.Value ? "Checked" : "Unchecked");
    }
}
