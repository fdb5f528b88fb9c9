using System.Windows;

namespace FireClone
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App {}
}
