/*
 * Runs the main window headlessly under the program's own App, so the Fluent theme's resources
 * apply. It checks that the window shows and that a theme resource resolves. It also checks that
 * the slider's track bar follows a change to an application resource and that a click just below
 * the bar still moves the slider.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using VDF.GUI.Views;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(VDF.GUI.Tests.MainWindowTests))]

namespace VDF.GUI.Tests;
/// <summary>
/// The main window, run headless with the program's own App.
/// </summary>
public class MainWindowTests {
	/// <summary>
	/// The assembly attribute points at this class, and the headless runner builds its app from
	/// here; using App means Initialize adds the Fluent theme.
	/// </summary>
	public static AppBuilder BuildAvaloniaApp() =>
		AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());

	[AvaloniaFact]
	public void MainWindowShowsWithThemeResources() {
		var window = new MainWindow();
		window.Show();
		Assert.True(window.IsVisible);
		Assert.True(window.TryFindResource("ControlCornerRadius", out var radius));
		Assert.IsType<CornerRadius>(radius);
	}

	[AvaloniaFact]
	public void SliderTrackUsesTemplate() {
		var window = new MainWindow();
		window.Show();
		var slider = Assert.IsType<Slider>(window.Content);
		var buttons = slider.GetVisualDescendants().OfType<RepeatButton>().ToList();
		Assert.Equal(2, buttons.Count);
		Assert.All(buttons, b => Assert.IsType<FuncControlTemplate>(b.Template));
		var increase = buttons.Single(b => b.Name == "PART_IncreaseButton");
		var bar = increase.GetVisualDescendants().OfType<Border>().Single(b => b.Name == "TrackBackground");
		Assert.Equal(window.FindResource("SliderTrackThemeHeight"), bar.Height);
		// The bar's height should follow this change to the application resource; running the
		// queued dispatcher jobs and a render tick lets bindings and layout settle before the
		// height is read.
		Application.Current!.Resources["SliderTrackThemeHeight"] = 6.0;
		Dispatcher.UIThread.RunJobs();
		AvaloniaHeadlessPlatform.ForceRenderTimerTick();
		Assert.Equal(6.0, bar.Height);
		// This point is 4 pixels below the bar's horizontal centre, in window coordinates; the hit
		// test there should find the Border named FocusTarget rather than the bar.
		var below = bar.TranslatePoint(new Point(bar.Bounds.Width / 2, bar.Bounds.Height + 4), window)!.Value;
		Assert.Equal("FocusTarget", (window.InputHitTest(below) as Border)?.Name);
		window.MouseDown(below, MouseButton.Left);
		Assert.True(slider.Value > 0);
	}
}
