/*
 * A content page whose constructor only calls InitializeComponent.
 */
namespace GalroFen;

public partial class JourneyCompanyPage : ContentPage
{
    public JourneyCompanyPage()
    {
        InitializeComponent();
    }
}
