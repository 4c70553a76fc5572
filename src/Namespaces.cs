// Namespaces that files import but that supply them nothing: one marker type each, so the usings compile.
namespace WebOrderModule.Helper_Classes.Structures { internal static class NamespaceMarker { } }
namespace WebOrderModule.Utilities { internal static class NamespaceMarker { } }
namespace WebOrderModule.Utillities { internal static class NamespaceMarker { } }
namespace WebOrderModule.OrderSaver { internal static class NamespaceMarker { } }
namespace WebOrderModule.Management { internal static class NamespaceMarker { } }
namespace WebOrderModule.Report { internal static class NamespaceMarker { } }
namespace WebOrderModule.WinFormsUI.Options { internal static class NamespaceMarker { } }
namespace WebOrderModule.WinFormsUI.POS { internal static class NamespaceMarker { } }
namespace WebOrderModule.WinFormsUI.WebData { internal static class NamespaceMarker { } }
namespace WebOrderModule.ZaldeNix { internal static class NamespaceMarker { } }
namespace WebOrderModule.Footer { internal static class NamespaceMarker { } }
namespace WebOrderModule.Web_Service { internal static class NamespaceMarker { } }
namespace Globals { internal static class NamespaceMarker { } }
namespace Params { internal static class NamespaceMarker { } }
namespace AppHelper { internal static class NamespaceMarker { } }
