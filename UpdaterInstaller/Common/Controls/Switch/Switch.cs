/*
 * Extends CheckBox with dependency properties for two texts, four brushes, track and thumb sizes,
 * a thumb spacing and a private distance value. Each is registered with a default. The checked
 * state remains the inherited IsChecked. The class adds no logic, change callbacks or validation,
 * so values are stored as given and take effect only where a style or template reads them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace UpdaterInstaller.Common.Controls.Switch
{
    public class Switch : CheckBox
    {
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        /// <summary>
        /// Both text properties default to an empty string, not null, so a binding or template that
        /// reads them before anything is set gets "".
        /// </summary>
        public string TextBeforeSelection
        {
            get { return (string)GetValue(TextBeforeSelectionProperty); }
            set { SetValue(TextBeforeSelectionProperty, value); }
        }

        public string TextAfterSelection
        {
            get { return (string)GetValue(TextAfterSelectionProperty); }
            set { SetValue(TextAfterSelectionProperty, value); }
        }

        public Brush BeforeSelectionBrush
        {
            get { return (SolidColorBrush)GetValue(BeforeSelectionBrushProperty); }
            set { SetValue(BeforeSelectionBrushProperty, value); }
        }

        public Brush AfterSelectionBrush
        {
            get { return (SolidColorBrush)GetValue(AfterSelectionBrushProperty); }
            set { SetValue(AfterSelectionBrushProperty, value); }
        }

        public Brush ThumbBrush
        {
            get { return (SolidColorBrush)GetValue(ThumbBrushProperty); }
            set { SetValue(ThumbBrushProperty, value); }
        }

        public double ThumbDiameter
        {
            get { return (double)GetValue(ThumbDiameterProperty); }
            set { SetValue(ThumbDiameterProperty, value); }
        }

        public double TrackWidth
        {
            get { return (double)GetValue(TrackWidthProperty); }
            set { SetValue(TrackWidthProperty, value); }
        }

        public double TrackHeight
        {
            get { return (double)GetValue(TrackHeightProperty); }
            set { SetValue(TrackHeightProperty, value); }
        }

        public Thickness DistanceBetweenTrackAndThumb
        {
            get { return (Thickness)GetValue(DistanceBetweenTrackAndThumbProperty); }
            set { SetValue(DistanceBetweenTrackAndThumbProperty, value); }
        }

        /// <summary>
        /// This private wrapper has no setter. The property is registered with Register, not
        /// RegisterReadOnly, so a style, or any code holding the public SwitchDistanceProperty, can
        /// still set it.
        /// </summary>
        private double SwitchDistance
        {
            get { return (double)GetValue(SwitchDistanceProperty); }
        }

        /// <summary>
        /// This is a registration separate from the one on ComboBoxWithPlaceholder. It is owned by
        /// Switch and has the same uniform 0.0 default.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register(
                "CornerRadius",
                typeof(CornerRadius),
                typeof(Switch), new PropertyMetadata(
                    new CornerRadius(0.0), null));

        public static readonly DependencyProperty TextBeforeSelectionProperty =
            DependencyProperty.Register(
                "TextBeforeSelection",
                typeof(string),
                typeof(Switch), new PropertyMetadata(
                    string.Empty, null));

        public static readonly DependencyProperty TextAfterSelectionProperty =
            DependencyProperty.Register(
                "TextAfterSelection",
                typeof(string),
                typeof(Switch),
                new PropertyMetadata(string.Empty, null));

        /// <summary>
        /// The defaults are Gray for BeforeSelectionBrush and LightGray for AfterSelectionBrush.
        /// Each is a single instance shared by all switches that leave the property unset.
        /// </summary>
        public static readonly DependencyProperty BeforeSelectionBrushProperty =
            DependencyProperty.Register(
                "BeforeSelectionBrush",
                typeof(Brush),
                typeof(Switch),
                new PropertyMetadata(new SolidColorBrush(Colors.Gray), null));

        public static readonly DependencyProperty AfterSelectionBrushProperty =
            DependencyProperty.Register(
                "AfterSelectionBrush",
                typeof(Brush),
                typeof(Switch),
                new PropertyMetadata(new SolidColorBrush(Colors.LightGray), null));

        /// <summary>
        /// Defaults to one shared White brush.
        /// </summary>
        public static readonly DependencyProperty ThumbBrushProperty =
            DependencyProperty.Register(
                "ThumbBrush",
                typeof(Brush),
                typeof(Switch),
                new PropertyMetadata(new SolidColorBrush(Colors.White), null));

        /// <summary>
        /// The default sizes are 14.0 for ThumbDiameter, 46.0 for TrackWidth and 24.0 for
        /// TrackHeight. No validate or coerce callback is registered, so any double, including a
        /// negative value or NaN, is stored unchanged.
        /// </summary>
        public static readonly DependencyProperty ThumbDiameterProperty =
            DependencyProperty.Register(
                "ThumbDiameter",
                typeof(double),
                typeof(Switch),
                new PropertyMetadata(14.0, null));

        public static readonly DependencyProperty TrackWidthProperty =
            DependencyProperty.Register(
                "TrackWidth",
                typeof(double),
                typeof(Switch),
                new PropertyMetadata(46.0, null));

        public static readonly DependencyProperty TrackHeightProperty =
            DependencyProperty.Register(
                "TrackHeight",
                typeof(double),
                typeof(Switch),
                new PropertyMetadata(24.0, null));

        /// <summary>
        /// Thickness(4.0) puts 4.0 on Left, Top, Right and Bottom alike.
        /// </summary>
        public static readonly DependencyProperty DistanceBetweenTrackAndThumbProperty =
            DependencyProperty.Register(
                "DistanceBetweenTrackAndThumb",
                typeof(Thickness),
                typeof(Switch),
                new PropertyMetadata(new Thickness(4.0), null));

        /// <summary>
        /// The default of 38.0 is a fixed constant. Nothing here recomputes SwitchDistance when
        /// TrackWidth, ThumbDiameter or DistanceBetweenTrackAndThumb change, so changing those
        /// leaves this value at 38.0 unless it is set too.
        /// </summary>
        public static readonly DependencyProperty SwitchDistanceProperty =
            DependencyProperty.Register(
                "SwitchDistance",
                typeof(double),
                typeof(Switch),
                new PropertyMetadata(38.0, null));
    }
}
