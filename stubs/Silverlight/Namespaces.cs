// Stand-in for Silverlight namespaces that the sources import without calling anything in them.
namespace System.Windows.Controls
{
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}
