using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using VDF.GUI.Views;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(VDF.GUI.Tests.MainWindowTests))]

namespace VDF.GUI.Tests;
/// <summary>
/// The main window, run headless with the program's own App.
/// </summary>
public class MainWindowTests {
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
}
