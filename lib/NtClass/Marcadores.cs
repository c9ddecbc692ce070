// Namespaces that some file of the program imports without using anything from them. Each needs
// one type for its using directive to compile.

namespace NtClass.Controls.ntInput
{
    internal static class Marcador { }
}

namespace NtClass.Controls.ntPanel
{
    internal static class Marcador { }
}

namespace NtClass.Controls.ntDataGridBar
{
    internal static class Marcador { }
}

namespace NtClass.Enuns
{
    internal static class Marcador { }
}

namespace NtClass.Data
{
    internal static class Marcador { }
}

namespace NtClass.Conversoes
{
    internal static class Marcador { }
}

namespace NtClass.Properties
{
    internal static class Marcador { }
}
