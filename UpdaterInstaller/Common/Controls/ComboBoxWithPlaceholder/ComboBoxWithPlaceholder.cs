/*
 * Extends the WPF ComboBox with dependency properties for a placeholder string, its brush, two
 * icon brushes and a corner radius. Each property is registered with a default, so styles,
 * templates and bindings can set it on each control. The class adds no behavior: each wrapper only
 * forwards to GetValue or SetValue, and nothing here reads the values.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UpdaterInstaller.Common.Controls.ComboBoxWithPlaceholder
{
    public class ComboBoxWithPlaceholder : ComboBox
    {
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public Brush IconBrush
        {
            get { return (SolidColorBrush)GetValue(IconBrushProperty); }
            set { SetValue(IconBrushProperty, value); }
        }

        public Brush ToggleButtonIconBrush
        {
            get { return (SolidColorBrush)GetValue(ToggleButtonIconBrushProperty); }
            set { SetValue(ToggleButtonIconBrushProperty, value); }
        }

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public Brush PlaceholderBrush
        {
            get { return (SolidColorBrush)GetValue(PlaceholderBrushProperty); }
            set { SetValue(PlaceholderBrushProperty, value); }
        }

        /// <summary>
        /// Unlike the other properties, this is a plain CLR property and not a dependency property,
        /// so it cannot be the target of a binding or a style setter. Each control gets its own new
        /// TextBox when it is constructed.
        /// </summary>
        public TextBox TextBoxInControl { get; set; } = new TextBox();

        /// <summary>
        /// The default is an empty string, not null, so code that reads Placeholder before it is
        /// set gets "".
        /// </summary>
        public static readonly DependencyProperty PlaceholderProperty =
            DependencyProperty.Register(
                "Placeholder",
                typeof(string),
                typeof(ComboBoxWithPlaceholder),
                new PropertyMetadata(string.Empty, null));

        /// <summary>
        /// This brush is created once, at registration, and is the default for every
        /// ComboBoxWithPlaceholder that leaves the property unset. The icon and toggle-button
        /// brushes below follow the same pattern.
        /// </summary>
        public static readonly DependencyProperty PlaceholderBrushProperty =
            DependencyProperty.Register(
                "PlaceholderBrush",
                typeof(Brush),
                typeof(ComboBoxWithPlaceholder),
                new PropertyMetadata(new SolidColorBrush(Colors.Black), null));

        public static readonly DependencyProperty IconBrushProperty =
            DependencyProperty.Register(
                "IconBrush",
                typeof(Brush),
                typeof(ComboBoxWithPlaceholder),
                new PropertyMetadata(new SolidColorBrush(Colors.Black), null));

        /// <summary>
        /// The default is a uniform radius of 0.0 on all four corners.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register(
                "CornerRadius",
                typeof(CornerRadius),
                typeof(ComboBoxWithPlaceholder), new PropertyMetadata(
                    new CornerRadius(0.0), null));

        public static readonly DependencyProperty ToggleButtonIconBrushProperty =
            DependencyProperty.Register(
                "ToggleButtonIconBrush",
                typeof(Brush),
                typeof(ComboBoxWithPlaceholder),
                new PropertyMetadata(new SolidColorBrush(Colors.Black), null));
    }
}
