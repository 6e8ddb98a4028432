/*
 * Shows a busy spinner: while the control is visible, a dispatcher timer advances the
 * SpinnerRotate angle by 30 degrees per tick, and when it is hidden or its canvas unloads the
 * timer stops and the control becomes fully transparent. StartSpinning and StopSpinning pair up by
 * adding and removing the same Tick handler. The tick interval is read from RotationsPerMinute
 * only when spinning starts, so a later change takes effect on the next start.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.ComponentModel;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// Indicator.xaml 的交互逻辑
    /// </summary>
    public partial class Indicator : UserControl
    {
        /// <summary>
        /// Created on this control's own dispatcher, so Tick runs on the UI thread and may set
        /// SpinnerRotate.Angle directly.
        /// </summary>
        private readonly DispatcherTimer animationTimer;
        public static readonly DependencyProperty RotationsPerMinuteProperty = DependencyProperty.Register("RotationsPerMinute", typeof(double), typeof(Indicator), new PropertyMetadata((double)60));

        public static readonly DependencyProperty BarWeightProperty = DependencyProperty.Register("BarWeight", typeof(double), typeof(Indicator), new PropertyMetadata((double)3));


        public double RotationsPerMinute
        {
            get { return (double)GetValue(RotationsPerMinuteProperty); }
            set { SetValue(RotationsPerMinuteProperty, value); }
        }

        public double BarWeight
        {
            get { return (double)GetValue(BarWeightProperty); }
            set { SetValue(BarWeightProperty, value); }
        }


        public Indicator()
        {
            InitializeComponent();

            this.animationTimer = new DispatcherTimer(DispatcherPriority.Normal, this.Dispatcher);
        }

        private void StartSpinning()
        {
            // Stopping first lets a running timer pick up the new interval when it starts again.
            animationTimer.Stop();
            // At the default of 60 this gives 6000 / 60 = 100 ms per tick, so the twelve 30-degree
            // ticks of one full turn take 1.2 s.
            animationTimer.Interval = new TimeSpan(0, 0, 0, 0, (int)(6000 / this.RotationsPerMinute));
            animationTimer.Tick += HandleAnimationTick;
            animationTimer.Start();

            this.Opacity = 1;
        }

        private void StopSpinning()
        {
            animationTimer.Stop();
            animationTimer.Tick -= HandleAnimationTick;

            this.Opacity = 0;
        }

        private void HandleAnimationTick(object sender, EventArgs e)
        {
            // The modulo keeps the angle between 0 and 330; for example 330 + 30 = 360 wraps back
            // to 0.
            SpinnerRotate.Angle = (SpinnerRotate.Angle + 30) % 360;
        }

        private void HandleCanvasUnloaded(object sender, RoutedEventArgs e)
        {
            StopSpinning();
        }

        private void HandleVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // In the designer the spinner stays idle, so no timer runs there.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // NewValue carries the new visibility as a boxed bool: true starts spinning and false
            // stops it.
            if ((bool)e.NewValue) { StartSpinning(); }
            else { StopSpinning(); }
        }
    }
}
