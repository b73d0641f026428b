using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Themes.Fluent;
using VDF.GUI.Views;

namespace VDF.GUI;
/// <summary>
/// The application: the Fluent theme, which defines the track's resources, and the main window.
/// </summary>
public class App : Application {
	/// <inheritdoc/>
	public override void Initialize() => Styles.Add(new FluentTheme());

	/// <inheritdoc/>
	public override void OnFrameworkInitializationCompleted() {
		if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
			desktop.MainWindow = new MainWindow();
		base.OnFrameworkInitializationCompleted();
	}
}

/// <summary>
/// Starts the application on the desktop.
/// </summary>
static class Program {
	public static void Main(string[] args) =>
		AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);
}
