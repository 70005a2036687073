// Stand-in for WPF's System.Windows.Window (PresentationFramework), which Mono lacks.
// Compiled in place of WPF's reference assembly so that BrireTo.Client loads; it is only a
// DispatcherObject of WindowsBase, enough for the code that calls Window.Dispatcher.
namespace System.Windows
{
    public class Window : System.Windows.Threading.DispatcherObject
    {
    }
}
