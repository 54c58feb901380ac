/*
 * Drives the app through the stub runtime. It starts the app as the host does, clicks the page's
 * buttons and types into the expression editor through RunInput. It then checks which sample lands
 * in the content border, which rows the typed text filters, how the two charts draw null values,
 * and what an unhandled error writes to the page.
 */
using System.Windows;
using System.Windows.Controls;
using CaldaRa;
using Telerik.Windows.Controls;
using Xunit;

public class AppTests
{
    /// <summary>Starts the app as the host does and returns it with its page's content border.</summary>
    private static (App App, Border ContentBorder) Start()
    {
        var app = new App();
        app.RaiseStartup();
        return (app, (Border)((MainPage)app.RootVisual).FindName("xContentBorder"));
    }

    /// <summary>
    /// Reads the buttons from the single StackPanel in the page's Grid. Single throws if there is
    /// none or more than one, and Cast throws on any child that is not a Button.
    /// </summary>
    private static IEnumerable<Button> Buttons(App app) =>
        ((Grid)((MainPage)app.RootVisual).Content).Children.OfType<StackPanel>().Single().Children.Cast<Button>();

    /// <summary>
    /// The click goes through RunInput, so an exception reaches UnhandledException and any
    /// dispatcher work has run before the test reads the border.
    /// </summary>
    private static void Click(App app, string content) =>
        app.RunInput(() => Buttons(app).Single(b => (string)b.Content == content).PerformClick());

    [Fact]
    public void EachButtonPutsANewInstanceOfItsSampleIntoTheContentBorder()
    {
        var (app, border) = Start();
        Assert.Equal(new[] { "RadExpressionEditor", "RadChart", "RadRichTextBox" }, Buttons(app).Select(b => b.Content));
        foreach (var (content, sample) in new[] { ("RadExpressionEditor", typeof(RadExpressionExample)), ("RadChart", typeof(RadChartExample)), ("RadRichTextBox", typeof(RadRichTextBoxExample)) })
        {
            Click(app, content);
            var first = border.Child;
            Assert.IsType(sample, first);
            Click(app, content);
            Assert.IsType(sample, border.Child);
            // A second click of the same button must build a new sample instead of keeping the one
            // shown.
            Assert.NotSame(first, border.Child);
        }
        Assert.IsType<RadRichTextBox>(((RadRichTextBoxExample)border.Child).FindName("xRadRichTextBox"));
    }

    [Fact]
    public void APredicateTypedIntoTheEditorIsTheGridsOneFilter()
    {
        var (app, border) = Start();
        Click(app, "RadExpressionEditor");
        var sample = (RadExpressionExample)border.Child;
        var editor = (RadExpressionEditor)sample.FindName("xRadExpression");
        var grid = (RadGridView)sample.FindName("xRadGridView");
        var all = Enumerable.Range(0, 400).ToArray();
        Assert.Equal(all, grid.Rows.Cast<GridDataItem>().Select(row => row.Id));
        var ids = new[] { 0, 3, 6, 9 };
        // The cases run in order, each on top of the last. The first keeps ids 0, 3, 6, 9 of the
        // first ten. "Id + 1" parses but is no predicate, and that earlier filter stays. "Id <"
        // fails to parse and, like empty text, brings back all 400 rows.
        foreach (var (text, expected) in new[] { ("Id < 10 && BoolValue", ids), ("Id + 1", ids), ("Id <", all), ("", all) })
        {
            app.RunInput(() => editor.Type(text));
            Assert.Equal(expected, grid.Rows.Cast<GridDataItem>().Select(row => row.Id));
            // Each new text replaces the grid's filter rather than adding one more.
            Assert.True(grid.FilterDescriptors.Count <= 1);
        }
    }

    [Fact]
    public void TheLineChartBreaksAtTheNullsAndTheAreaChartDrawsThemAtZero()
    {
        var (app, border) = Start();
        Click(app, "RadChart");
        var sample = (RadChartExample)border.Child;
        var line = (RadChart)sample.FindName("xNullValuesChart");
        var area = (RadChart)sample.FindName("xNoNullsChart");
        // The line chart's empty points are X = 0, 3, …, 18, so its runs are the pairs between
        // them and the lone 19. The empty point at 0 opens no run.
        Assert.Equal(new[] { "1 2", "4 5", "7 8", "10 11", "13 14", "16 17", "19" }, line.Segments.Select(s => string.Join(" ", s.Select(p => p.X))));
        var lineY = line.Segments.SelectMany(s => s).ToDictionary(p => p.X, p => p.Y);
        // The area chart draws all 20 points as one run, with the line chart's Y values and 0 at
        // each of its gaps.
        Assert.Equal(Enumerable.Range(0, 20).Select(x => ((double)x, x % 3 == 0 ? 0 : lineY[x])), Assert.Single(area.Segments));
    }

    [Fact]
    public void AnUnhandledErrorIsHandledAndReportedToThePageAfterTheHandler()
    {
        var (app, _) = Start();
        var stdout = Console.Out;
        var page = new StringWriter();
        Console.SetOut(page);
        try
        {
            ApplicationUnhandledExceptionEventArgs args = null;
            string evaluatedDuringHandler = null;
            // Keeps the page text as it stood inside the handler, which shows that nothing is
            // written before the handler returns.
            app.UnhandledException += (sender, e) => (args, evaluatedDuringHandler) = (e, page.ToString());
            app.RunInput(() => throw new InvalidOperationException("say \"hi\" \\ now\nnext"));
            Assert.True(args.Handled);
            Assert.Equal("", evaluatedDuringHandler);
            var script = Assert.Single(page.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
            // Double quotes in the message become single quotes, the backslash is doubled and the
            // newline becomes \n, followed by the stack trace.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application say 'hi' \\\\ now\\nnext   at ", script);
            Assert.EndsWith("\");", script);
        }
        finally
        {
            // Restores Console.Out so that later output goes back to standard output.
            Console.SetOut(stdout);
        }
    }
}
