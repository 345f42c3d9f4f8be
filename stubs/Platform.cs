// Stand-in for the phone, its IDispatcher and the program's start, driven by standard input.
var navigation = new GalroFen.App().MainPage.Navigation;
navigation.SendAppearing();
Print();
while (Console.ReadLine() is string line)
{
    var page = navigation.NavigationStack[^1].GetVisualTreeDescendants();
    var text = line.Split(' ', 2).ElementAtOrDefault(1) ?? "";
    if (line == "back")
    {
        await navigation.PopAsync();
    }
    else if (line.StartsWith("write"))
    {
        page.OfType<Editor>().First().Text = text;
    }
    else if (page.OfType<Button>().FirstOrDefault(b => b.Text == text) is Button button)
    {
        button.SendClicked();
    }
    else if (page.FirstOrDefault(e => e.Children.OfType<Label>().Any(l => l.Text == text)) is Element holder)
    {
        holder.Children.OfType<TapGestureRecognizer>().ToList().ForEach(tap => tap.Command.Execute(null));
        if (holder is RadioButton radio)
        {
            radio.IsChecked = !radio.IsChecked;
        }
    }
    Print();
}

void Print()
{
    var page = navigation.NavigationStack[^1];
    Console.WriteLine($"{page.GetType().Name}, bar {navigation.BarBackgroundColor?.ToArgbHex()}");
    foreach (var e in page.GetVisualTreeDescendants().Where(e => e is Label or Button or Editor or RadioButton))
    {
        Console.WriteLine($"    {e.GetType().Name}: {(e switch { Label l => l.Text, Button b => b.Text, Editor d => d.Text, _ => e.VisualState })}");
    }
}

namespace Microsoft.Maui.Dispatching
{
    /// <summary>
    /// MAUI's IDispatcher also has DispatchDelayed, CreateTimer and IsDispatchRequired; this stub
    /// declares only Dispatch.
    /// </summary>
    public interface IDispatcher
    {
        bool Dispatch(Action action);
    }
}
