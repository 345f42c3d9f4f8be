// Stand-in for Microsoft.Maui.Controls: only what GalroFen's code and XAML use; nothing is drawn.
namespace Microsoft.Maui.Controls;

public class Element : IDispatcher
{
    internal List<Action<object>> Bindings = [];

    public List<Element> Children { get; } = [];

    public IDispatcher Dispatcher => this;

    public string VisualState { get; set; }

    public object BindingContext
    {
        get;
        set
        {
            field = value;
            Bindings.ForEach(apply => apply(value));
        }
    }

    // Kører handlingen med det samme
    bool IDispatcher.Dispatch(Action action)
    {
        action();
        return true;
    }

    public IEnumerable<Element> GetVisualTreeDescendants() => Children.SelectMany(c => c.GetVisualTreeDescendants()).Prepend(this);
}

public class Label : Element
{
    public string Text { get; set; }
}

public class Button : Element
{
    public string Text { get; set; }

    public event EventHandler Clicked;

    public void SendClicked() => Clicked?.Invoke(this, EventArgs.Empty);
}

public record TextChangedEventArgs(string NewTextValue);

public class Editor : Element
{
    public event EventHandler<TextChangedEventArgs> TextChanged;

    public string Text
    {
        get;
        set
        {
            field = value;
            TextChanged?.Invoke(this, new(value));
        }
    }
}

public record CheckedChangedEventArgs(bool Value);

public class RadioButton : Element
{
    public event EventHandler<CheckedChangedEventArgs> CheckedChanged;

    public bool IsChecked
    {
        get;
        set
        {
            field = value;
            CheckedChanged?.Invoke(this, new(value));
        }
    }
}

public class TapGestureRecognizer : Element
{
    public Command Command { get; set; }
}

public class TimePicker : Element
{
}

public class Command(Action execute)
{
    public void Execute(object parameter) => execute();
}

public static class VisualStateManager
{
    /// <summary>
    /// This stub only records the name, whereas MAUI's GoToState returns whether a state of that
    /// name was found and applies that state's setters.
    /// </summary>
    public static void GoToState(Element element, string name) => element.VisualState = name;
}

public class Page : Element
{
    public NavigationPage Navigation { get; set; }

    protected virtual void OnAppearing()
    {
    }

    public virtual void SendAppearing() => OnAppearing();

    /// <summary>
    /// This stub writes the alert to standard output and returns at once, whereas MAUI shows a
    /// dialog and its task finishes only when the user dismisses it.
    /// </summary>
    public Task DisplayAlert(string title, string message, string cancel) => Console.Out.WriteLineAsync($"Alert: {title} {message} [{cancel}]");
}

public class ContentPage : Page
{
}

public class NavigationPage : Page
{
    public NavigationPage(Page root)
    {
        Navigation = root.Navigation = this;
        NavigationStack.Add(root);
    }

    public Color BarBackgroundColor { get; set; }

    public List<Page> NavigationStack { get; } = [];

    public override void SendAppearing() => NavigationStack[^1].SendAppearing();

    public Task PushAsync(Page page)
    {
        page.Navigation = this;
        NavigationStack.Add(page);
        page.SendAppearing();
        return Task.CompletedTask;
    }

    public Task PopAsync()
    {
        NavigationStack.RemoveAt(NavigationStack.Count - 1);
        NavigationStack[^1].SendAppearing();
        return Task.CompletedTask;
    }
}

public class Application : Element
{
    public Application() => Current = this;

    public static Application Current { get; private set; }

    public Page MainPage { get; set; }
}
