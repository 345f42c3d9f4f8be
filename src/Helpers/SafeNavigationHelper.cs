/*
 * Stops a page type from being opened twice, whether it is already on top of the stack or a
 * navigation has been dispatched but not yet finished.
 */
namespace GalroFen.Helpers;

public static class SafeNavigationHelper
{
    private static bool isNavigating;

    // Et dobbelttryk åbner kun én side
    public static void NavigateOnlyOnceToPageType<T>(IDispatcher dispatcher, Action navigate)
        where T : Page
    {
        if (isNavigating || Application.Current.MainPage.Navigation.NavigationStack[^1] is T)
        {
            return;
        }

        isNavigating = true;
        dispatcher.Dispatch(() =>
        {
            navigate();
            isNavigating = false;
        });
    }
}
