/*
 * A content page whose constructor only calls InitializeComponent.
 */
namespace GalroFen;

public partial class WebView : ContentPage
{
    public WebView()
    {
        InitializeComponent();
    }
}
