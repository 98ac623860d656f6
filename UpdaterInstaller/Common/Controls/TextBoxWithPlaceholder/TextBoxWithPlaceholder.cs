/*
 * Extends the WPF TextBox with five dependency properties (placeholder text, placeholder brush,
 * icon brush, an InputResult string and a text margin) that a style or control template can bind
 * to. The class holds no logic of its own: it only registers the properties and wraps GetValue and
 * SetValue, and nothing in the class reads these values back. Any placeholder display, icon or
 * margin therefore comes from the XAML that consumes them.
 */
using System.Windows;
using System.Windows.Media;

namespace UpdaterInstaller.Common.Controls.TextBoxWithPlaceholder
{
    public class TextBoxWithPlaceholder : System.Windows.Controls.TextBox
    {
        public Brush IconBrush
        {
            get
            {
                return (Brush)GetValue(IconBrushProperty);
            }
            set
            {
                SetValue(IconBrushProperty, value);
            }
        }

        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        public Brush PlaceholderBrush
        {
            get
            {
                return (Brush)GetValue(PlaceholderBrushProperty);
            }
            set
            {
                SetValue(PlaceholderBrushProperty, value);
            }
        }

        /// <summary>
        /// InputResult is a string separate from the TextBox's own Text, and nothing here copies
        /// one into the other, so it changes only when it is assigned directly or through a
        /// binding.
        /// </summary>
        public string InputResult
        {
            get
            {
                return (string)GetValue(InputResultProperty);
            }
            set
            {
                SetValue(InputResultProperty, value);
            }
        }

        public Thickness TextMargin
        {
            get
            {
                return (Thickness)GetValue(TextMarginProperty);
            }
            set
            {
                SetValue(TextMarginProperty, value);
            }
        }

        /// <summary>
        /// Defaults to an empty string rather than null, so anything bound to it reads as empty
        /// text until a placeholder is assigned.
        /// </summary>
        public static readonly DependencyProperty PlaceholderProperty = DependencyProperty.Register(
            "Placeholder",
            typeof(string),
            typeof(TextBoxWithPlaceholder),
            new PropertyMetadata(string.Empty)
        );

        /// <summary>
        /// The brush in the metadata is a single instance shared as the default by every
        /// TextBoxWithPlaceholder that leaves this property unset.
        /// </summary>
        public static readonly DependencyProperty PlaceholderBrushProperty = DependencyProperty.Register(
            "PlaceholderBrush",
            typeof(Brush),
            typeof(TextBoxWithPlaceholder),
            new PropertyMetadata(new SolidColorBrush(Colors.Black))
        );

        public static readonly DependencyProperty InputResultProperty = DependencyProperty.Register(
            "InputResult",
            typeof(string),
            typeof(TextBoxWithPlaceholder),
            new PropertyMetadata(string.Empty)
        );

        public static readonly DependencyProperty IconBrushProperty = DependencyProperty.Register(
            "IconBrush",
            typeof(Brush),
            typeof(TextBoxWithPlaceholder),
            new PropertyMetadata(new SolidColorBrush(Colors.Black))
        );

        /// <summary>
        /// Thickness is a value type, so each read returns a copy; changing the margin means
        /// assigning a new Thickness rather than editing the returned one.
        /// </summary>
        public static readonly DependencyProperty TextMarginProperty = DependencyProperty.Register(
            "TextMargin",
            typeof(Thickness),
            typeof(TextBoxWithPlaceholder),
            new PropertyMetadata(new Thickness(0))
        );
    }
}
