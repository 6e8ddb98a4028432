/*
 * Relays the dialog's lifecycle and image-box input to its view model, which does all the work.
 * The view model is read from DataContext on every event, so a dialog bound to any other type
 * ignores all events. Window_Loaded must run first, since it supplies the box's first size. Size
 * changes are forwarded only after the view model reports IsFormLoaded.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Elravo.UI.Core.Util;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// Hands the window's and the image box's events to the view model: its size (the box the image is fitted into),
    /// and the mouse positions in the box's coordinates, with which areas are drawn, selected and resized.
    /// </summary>
    public partial class MetadataAreaSpecifyingDialogView : Window
    {
        public MetadataAreaSpecifyingDialogView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when DataContext holds another type or nothing; every handler then does nothing.
        /// </summary>
        private MetadataAreaSpecifyingDialogViewModel ViewModel => DataContext as MetadataAreaSpecifyingDialogViewModel;

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }
            // The sizes are set before WindowLoadedCommand runs, so the command sees the box it
            // must fit the image into.
            ViewModel.ScaledWidth = ImageBox.ActualWidth;
            ViewModel.ScaledHeight = ImageBox.ActualHeight;
            ViewModel.WindowLoadedCommand.Execute();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            ((ICommand)ViewModel?.WindowClosingCommand)?.Execute(e);
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            ViewModel?.WindowUnloadedCommand.Execute();
        }

        private void ImageBox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Size changes before loading finishes are dropped, because Window_Loaded sends the
            // first size itself.
            if (ViewModel == null || !ViewModel.IsFormLoaded)
            {
                return;
            }
            ViewModel.ScaledWidth = ImageBox.ActualWidth;
            ViewModel.ScaledHeight = ImageBox.ActualHeight;
            ViewModel.SizeChangedCommand.Execute();
        }

        private void ImageBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Capturing the mouse keeps MouseMove and MouseUp arriving while a drag leaves the
            // box; MouseUp releases the capture.
            ImageBox.CaptureMouse();
            Send(ViewModel?.MouseDownCommand, e, e.ChangedButton.ToString(), e.ClickCount);
        }

        private void ImageBox_MouseMove(object sender, MouseEventArgs e)
        {
            // A move reports "Left" only while the left button is held, otherwise an empty string,
            // always with a click count of 0.
            Send(ViewModel?.MouseMoveCommand, e, e.LeftButton == MouseButtonState.Pressed ? MouseButton.Left.ToString() : string.Empty, 0);
        }

        private void ImageBox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            ImageBox.ReleaseMouseCapture();
            Send(ViewModel?.MouseUpCommand, e, e.ChangedButton.ToString(), e.ClickCount);
        }

        private void ImageBox_MouseEnter(object sender, MouseEventArgs e)
        {
            ((ICommand)ViewModel?.MouseStateCommand)?.Execute(true);
        }

        private void ImageBox_MouseLeave(object sender, MouseEventArgs e)
        {
            ((ICommand)ViewModel?.MouseStateCommand)?.Execute(false);
        }

        private void Send(ICommand command, MouseEventArgs e, string button, int clickCount)
        {
            if (command == null)
            {
                return;
            }
            var point = e.GetPosition(ImageBox);
            // The position is taken relative to the window and then converted to screen
            // coordinates, alongside the box-relative point.
            var absolute = PointToScreen(e.GetPosition(this));
            command.Execute(new MouseEventArgsUtil(point.X, point.Y, absolute.X, absolute.Y, button, clickCount));
        }
    }
}
