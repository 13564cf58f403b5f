using System.Windows;
using System.Windows.Controls;

namespace Autodesk.BIMContent.Inventor.Dialog
{
    /// <summary>
    /// A message box whose buttons carry the captions the caller gives; it returns the result
    /// of the button pressed, or Cancel (None for a single OK) when the box is closed.
    /// </summary>
    public static class CeMessageBox
    {
        public static MessageBoxResult ShowOK(string message, string caption, string okButtonContent, MessageBoxImage image = MessageBoxImage.None)
        {
            return Show(message, caption, image, MessageBoxResult.None, 0, (okButtonContent, MessageBoxResult.OK));
        }

        public static MessageBoxResult ShowOK(string message, string caption, string okButtonCaption)
        {
            return ShowOK(message, caption, okButtonCaption, MessageBoxImage.None);
        }

        public static MessageBoxResult ShowOKCancel(string message, string caption, string okButtonCaption, string cancelButtonCaption, MessageBoxImage image = MessageBoxImage.None, bool defaultIsOk = true)
        {
            return Show(message, caption, image, MessageBoxResult.Cancel, defaultIsOk ? 0 : 1, (okButtonCaption, MessageBoxResult.OK), (cancelButtonCaption, MessageBoxResult.Cancel));
        }

        public static MessageBoxResult ShowYesNoCancel(string message, string caption, string yesButtonCaption, string noButtonCaption, string cancelButtonCaption)
        {
            return Show(message, caption, MessageBoxImage.Question, MessageBoxResult.Cancel, 0,
                (yesButtonCaption, MessageBoxResult.Yes), (noButtonCaption, MessageBoxResult.No), (cancelButtonCaption, MessageBoxResult.Cancel));
        }

        private static MessageBoxResult Show(string message, string caption, MessageBoxImage image, MessageBoxResult closed,
            int defaultButton, params (string Caption, MessageBoxResult Result)[] buttons)
        {
            var result = closed;
            var window = new Window
            {
                Title = caption,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };
            var row = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            for (int i = 0; i < buttons.Length; i++)
            {
                var button = buttons[i];
                var control = new Button { Content = button.Caption, MinWidth = 75, Margin = new Thickness(4), IsDefault = i == defaultButton };
                control.Click += (s, e) => { result = button.Result; window.Close(); };
                row.Children.Add(control);
            }
            var panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, MaxWidth = 420, Margin = new Thickness(0, 0, 0, 12) });
            panel.Children.Add(row);
            window.Content = panel;
            window.ShowDialog();
            return result;
        }
    }
}
