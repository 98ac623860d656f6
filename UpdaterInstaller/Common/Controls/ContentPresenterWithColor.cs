/*
 * Adds a Brush-valued ContentPresenterColor dependency property to WPF's ContentPresenter, so
 * styles, templates and bindings can set a color on the presenter. Left unset, it reads as a black
 * SolidColorBrush.
 */
using System.Windows;
using System.Windows.Media;

namespace UpdaterInstaller.Common.Controls
{
    public class ContentPresenterWithColor : System.Windows.Controls.ContentPresenter
    {
        public Brush ContentPresenterColor
        {
            get
            {
                return (Brush)GetValue(ContentPresenterColorProperty);
            }
            set
            {
                SetValue(ContentPresenterColorProperty, value);
            }
        }

        /// <summary>
        /// Registered under the same name as the wrapper property, so XAML, bindings and the getter
        /// and setter above all address one stored value.
        /// </summary>
        public static readonly DependencyProperty ContentPresenterColorProperty = DependencyProperty.Register(
            "ContentPresenterColor", 
            typeof(Brush),
            typeof(ContentPresenterWithColor),
            new PropertyMetadata(new SolidColorBrush(Colors.Black))
            );
    }
}
