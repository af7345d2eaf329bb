/*
 * Code-behind that only loads the XAML-defined layout for this view.
 */
using System.Windows.Controls;

namespace Telrito.Desktop.Views;

public partial class FilesView : System.Windows.Controls.UserControl
{
    public FilesView()
    {
        InitializeComponent();
    }
}
