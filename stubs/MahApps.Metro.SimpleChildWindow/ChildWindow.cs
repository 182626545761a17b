// Stand-in for MahApps.Metro.SimpleChildWindow (ChildWindow, ChildWindowManager): a dialog shown
// inside a window (a framed panel on a dimmed overlay), over the window's content or over a given
// panel, until it is closed. The task ShowChildWindowAsync returns ends when the child window
// closes, with the result given to Close.
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/simplechildwindow", "MahApps.Metro.SimpleChildWindow")]

namespace MahApps.Metro.SimpleChildWindow
{
    public class ChildWindow : ContentControl
    {
        public static readonly RoutedEvent IsOpenChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(IsOpenChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ChildWindow));

        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
            nameof(IsOpen), typeof(bool), typeof(ChildWindow), new PropertyMetadata(false, OnIsOpenChanged));

        private object closingResult;

        /// <summary>
        /// Shown as a framed panel in the middle of a dimmed overlay.
        /// </summary>
        static ChildWindow()
        {
            var overlay = new FrameworkElementFactory(typeof(Border));
            overlay.SetValue(Border.BackgroundProperty, new SolidColorBrush(Color.FromArgb(0x80, 0, 0, 0)));
            var frame = new FrameworkElementFactory(typeof(Border));
            frame.SetValue(Border.BackgroundProperty, SystemColors.WindowBrush);
            frame.SetValue(Border.BorderBrushProperty, SystemColors.ActiveBorderBrush);
            frame.SetValue(Border.BorderThicknessProperty, new Thickness(1));
            frame.SetValue(Border.PaddingProperty, new Thickness(10));
            frame.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            frame.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            frame.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            overlay.AppendChild(frame);
            TemplateProperty.OverrideMetadata(typeof(ChildWindow), new FrameworkPropertyMetadata(new ControlTemplate(typeof(ChildWindow)) { VisualTree = overlay }));
        }

        internal TaskCompletionSource<object> Closed { get; set; }

        public event CancelEventHandler Closing;

        public event RoutedEventHandler IsOpenChanged
        {
            add => AddHandler(IsOpenChangedEvent, value);
            remove => RemoveHandler(IsOpenChangedEvent, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        /// <summary>
        /// Closes the child window unless a Closing handler cancels; the result ends the task of
        /// ShowChildWindowAsync.
        /// </summary>
        public bool Close(object childWindowResult = null)
        {
            var args = new CancelEventArgs();
            Closing?.Invoke(this, args);
            if (args.Cancel)
            {
                return false;
            }
            closingResult = childWindowResult;
            IsOpen = false;
            return true;
        }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var childWindow = (ChildWindow)d;
            if (!(bool)e.NewValue)
            {
                (childWindow.Parent as Panel)?.Children.Remove(childWindow);
                var closed = childWindow.Closed;
                childWindow.Closed = null;
                closed?.TrySetResult(childWindow.closingResult);
            }
            childWindow.RaiseEvent(new RoutedEventArgs(IsOpenChangedEvent, childWindow));
        }
    }

    public static class ChildWindowManager
    {
        public enum OverlayFillBehavior
        {
            WindowContent,
            FullWindow
        }

        public static Task ShowChildWindowAsync(this Window window, ChildWindow dialog, OverlayFillBehavior overlayFillBehavior = OverlayFillBehavior.WindowContent)
        {
            return ShowChildWindowAsync<object>(window, dialog, overlayFillBehavior);
        }

        public static Task<TResult> ShowChildWindowAsync<TResult>(this Window window, ChildWindow dialog, OverlayFillBehavior overlayFillBehavior = OverlayFillBehavior.WindowContent)
        {
            return ShowChildWindowAsync<TResult>(window, dialog, GetOverlayPanel(window));
        }

        public static Task ShowChildWindowAsync(this Window window, ChildWindow dialog, Panel container)
        {
            return ShowChildWindowAsync<object>(window, dialog, container);
        }

        /// <summary>
        /// Adds the child window on top of the panel's children, spanning the whole panel.
        /// </summary>
        public static async Task<TResult> ShowChildWindowAsync<TResult>(this Window window, ChildWindow dialog, Panel container)
        {
            var closed = new TaskCompletionSource<object>();
            dialog.Closed = closed;
            Grid.SetRowSpan(dialog, int.MaxValue);
            Grid.SetColumnSpan(dialog, int.MaxValue);
            Panel.SetZIndex(dialog, int.MaxValue);
            container.Children.Add(dialog);
            dialog.IsOpen = true;
            var result = await closed.Task;
            return result is TResult typedResult ? typedResult : default(TResult);
        }

        /// <summary>
        /// The window's own content when it is a panel; otherwise that content is moved into a new
        /// grid that becomes the window's content.
        /// </summary>
        private static Panel GetOverlayPanel(Window window)
        {
            if (window.Content is Panel panel)
            {
                return panel;
            }
            var content = window.Content;
            var grid = new Grid();
            window.Content = grid;
            grid.Children.Add(content as UIElement ?? new ContentControl { Content = content });
            return grid;
        }
    }
}
