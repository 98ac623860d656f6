using System.Windows;
using System.Windows.Controls;

namespace UpdaterInstaller.Common.Controls.ProgressBarWithText
{
    public class ProgressBarWithText : ProgressBar
    {
        /// <summary>
        /// Writes the new text back as the current value, which keeps a binding in place. The early
        /// return skips that write when old and new compare equal, and two nulls count as equal.
        /// </summary>
        private static void TextChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (string.Equals((string)e.NewValue, (string)e.OldValue))
            {
                return;
            }

            d.SetCurrentValue(TextProperty, e.NewValue);
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                "Text",
                typeof(string),
                typeof(ProgressBarWithText)
                , new PropertyMetadata(null, new PropertyChangedCallback(TextChangedCallback)));
    }
}
