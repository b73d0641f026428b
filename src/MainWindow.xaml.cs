/*
 * Shows a window whose only content is a slider, and restyles the repeat buttons inside the
 * slider's template with a template built in code. The template is a grid holding a transparent
 * border with a widened hit area and a track border that takes its height and corner radius from
 * theme resources and its background from the button.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;

namespace VDF.GUI.Views;
/// <summary>
/// MainWindow View and Logic
/// </summary>
public partial class MainWindow : Window {
	/// <summary>
	/// Shows a slider whose track buttons are built by CreateTrackTemplate.
	/// </summary>
	public MainWindow() {
		// The Template() step limits the match to repeat buttons inside a slider's template, so
		// standalone repeat buttons keep their own look.
		Styles.Add(new Style(x => x.OfType<Slider>().Template().OfType<RepeatButton>()) {
			Setters = { new Setter(TemplateProperty, CreateTrackTemplate()) }
		});
		Content = new Slider();
	}

	/// <summary>
	/// The delegate runs once per templated button, and each run builds a new grid whose borders
	/// are registered by name in that button's template scope.
	/// </summary>
	static FuncControlTemplate CreateTrackTemplate() =>
		new FuncControlTemplate((parent, scope) => new Grid {
			Children = {
				new Border {
					// The negative margin reaches 10 units above and below the grid, and the
					// transparent but non-null brush keeps that area hit-testable.
					Name = "FocusTarget",
					Margin = new Thickness(0, -10, 0, -10),
					Background = new ImmutableSolidColorBrush(Colors.Transparent)
				}.RegisterInNameScope(scope),
				new Border {
					Name = "TrackBackground",
					[!Layoutable.HeightProperty] = new DynamicResourceExtension("SliderTrackThemeHeight"),
					VerticalAlignment = VerticalAlignment.Center,
					[!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
					[!Border.CornerRadiusProperty] = new DynamicResourceExtension("ControlCornerRadius")
				}.RegisterInNameScope(scope)
			}
		});

	static FuncControlTemplate CreateAlternateTrackTemplate() =>
		new FuncControlTemplate((parent, scope) => new Grid {
			Children = {
				new Border {
					Name = "FocusTarget",
					Margin = new Thickness(0, -10, 0, -10),
					Background = new ImmutableSolidColorBrush(Colors.Transparent)
				}.RegisterInNameScope(scope),
				new Border {
					Name = "TrackBackground",
					[!Layoutable.HeightProperty] = new DynamicResourceExtension("SliderTrackThemeHeight"),
					VerticalAlignment = VerticalAlignment.Center,
					[!Border.BackgroundProperty] = new TemplateBinding(TemplatedControl.BackgroundProperty),
					[!Border.CornerRadiusProperty] = new DynamicResourceExtension("ControlCornerRadius")
				}.RegisterInNameScope(scope)
			}
		});
}
