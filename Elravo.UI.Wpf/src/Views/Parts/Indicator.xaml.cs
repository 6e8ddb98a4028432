/*
 * Draws a spinner that turns in steps driven by a dispatcher timer while the control is visible.
 * Becoming visible starts the timer and shows the control. Becoming hidden or unloading stops the
 * timer and makes the control fully transparent.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Elravo.UI.Wpf.Views.Parts
{
    public partial class Indicator : UserControl
    {
        public static readonly DependencyProperty RotationsPerMinuteProperty =
            DependencyProperty.Register("RotationsPerMinute", typeof(double),
                typeof(Indicator), new PropertyMetadata(60.0));

        public static readonly DependencyProperty BarWeightProperty =
            DependencyProperty.Register("BarWeight", typeof(double),
                typeof(Indicator), new PropertyMetadata(3.0));

        /// <summary>
        /// The timer is created once in the constructor on this control's dispatcher, so its ticks
        /// run on the UI thread and can change SpinnerRotate directly.
        /// </summary>
        private readonly DispatcherTimer animationTimer;

        public double RotationsPerMinute
        {
            get => (double)GetValue(RotationsPerMinuteProperty);
            set => SetValue(RotationsPerMinuteProperty, value);
        }

        public double BarWeight
        {
            get => (double)GetValue(BarWeightProperty);
            set => SetValue(BarWeightProperty, value);
        }

        public Indicator()
        {
            InitializeComponent();

            // Create the timer
            animationTimer = new DispatcherTimer(DispatcherPriority.Normal, this.Dispatcher);
        }

        private void StartSpinning()
        {
            // Setup the animation
            animationTimer.Stop();
            // The tick interval in milliseconds is 6000 divided by RotationsPerMinute, cut to an
            // int; at the default of 60 a tick comes every 100 ms, so the 12 steps of 30 degrees
            // take 1.2 seconds per turn.
            animationTimer.Interval = new TimeSpan(0, 0, 0, 0, (int)(6000 / RotationsPerMinute));
            // The handler attached here is detached again in StopSpinning, so each start is paired
            // with one removal.
            animationTimer.Tick += HandleAnimationTick;
            animationTimer.Start();

            Opacity = 1.0;
        }

        private void StopSpinning()
        {
            animationTimer.Stop();
            animationTimer.Tick -= HandleAnimationTick;
            Opacity = 0.0;
        }

        private void HandleAnimationTick(object sender, EventArgs e)
        {
            // The modulo keeps the angle in the range 0 to 330 degrees.
            SpinnerRotate.Angle = (SpinnerRotate.Angle + 30) % 360;
        }

        private void HandleCanvasUnloaded(object sender, RoutedEventArgs e)
        {
            // Unloading stops the timer and detaches its handler, so no ticks fire for a control
            // that has left the tree.
            StopSpinning();
        }

        /// <summary>
        /// e.NewValue holds the new visibility as a bool.
        /// </summary>
        private void HandleVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Don't bother activating if we're in a design tool
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            // Run if we're visible only
            if ((bool)e.NewValue)
                StartSpinning();
            else
                StopSpinning();
        }
    }
}
