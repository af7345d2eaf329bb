/*
 * Code-behind that only loads this view's XAML and adds no behaviour.
 */
using System.Windows.Controls;
using Telrito.Desktop.ViewModels;

namespace Telrito.Desktop.Views;

public partial class NotificationsView : System.Windows.Controls.UserControl
{
    public NotificationsView()
    {
        InitializeComponent();
    }
}
