// Stand-in for the browser plug-in that hosts CaldaRa: it starts the app, prints the page as text, and
// runs `click <text>` and `type <text>` commands from standard input, each as one input of the app.
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

var app = new CaldaRa.App();
app.RaiseStartup();
Print(app.RootVisual, "");
string line;
while ((line = Console.ReadLine()) != null)
{
    var command = line.Split(' ', 2);
    var text = command.Length > 1 ? command[1] : "";
    app.RunInput(() =>
    {
        if (command[0] == "click" && Find<Button>(b => b.Content as string == text) is Button button)
            button.PerformClick();
        else if (command[0] == "type" && Find<RadExpressionEditor>(e => true) is RadExpressionEditor editor)
            editor.Type(text);
        else
        {
            Console.WriteLine(command[0] == "click" ? $"No button \"{text}\" is on the page." : command[0] == "type" ? "No expression editor is on the page." : $"Unknown command: {line}");
            return;
        }
        Print(app.RootVisual, "");
    });
}
app.RaiseExit();

T Find<T>(Func<T, bool> match) => Walk(app.RootVisual).OfType<T>().FirstOrDefault(match);

IEnumerable<UIElement> Walk(UIElement element) => element == null ? [] : Children(element).SelectMany(Walk).Prepend(element);

IEnumerable<UIElement> Children(UIElement element) => element switch
{
    UserControl userControl => [userControl.Content],
    Panel panel => panel.Children,
    Border border => [border.Child],
    _ => [],
};

void Print(UIElement element, string indent)
{
    if (element == null)
        return;
    Console.WriteLine(indent + element.ToString().Replace("\n", "\n" + indent + "    "));
    foreach (var child in Children(element))
        Print(child, indent + "  ");
}
