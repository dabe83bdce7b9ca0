using System.Windows;

namespace DVR_Portal_2_0.Views
{
    /// <summary>
    /// The limits (in Hz) that AdvancedConfigDoubleRule checks a speed against; dependency properties so that they can be bound.
    /// </summary>
    public class DoubleValidationWrapper : DependencyObject
    {
        public static readonly DependencyProperty MinProperty =
            DependencyProperty.Register(nameof(Min), typeof(double), typeof(DoubleValidationWrapper), new PropertyMetadata(double.MinValue));

        public static readonly DependencyProperty MaxProperty =
            DependencyProperty.Register(nameof(Max), typeof(double), typeof(DoubleValidationWrapper), new PropertyMetadata(double.MaxValue));

        public double Min
        {
            get { return (double)GetValue(MinProperty); }
            set { SetValue(MinProperty, value); }
        }

        public double Max
        {
            get { return (double)GetValue(MaxProperty); }
            set { SetValue(MaxProperty, value); }
        }
    }
}
