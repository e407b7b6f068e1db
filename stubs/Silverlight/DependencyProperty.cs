// Stand-in for Silverlight's dependency property: only the value that tells a binding that a
// converter gives no value.
namespace System.Windows
{
    public class DependencyProperty
    {
        public static readonly object UnsetValue = new object();
    }
}
