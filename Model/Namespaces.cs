// Namespaces of the suite's model that src imports but whose own types this module does not use; each needs a type to exist.
namespace Model.Entities { internal static class NamespaceMarker { } }
namespace Model.WsiService { internal static class NamespaceMarker { } }
namespace Model.Services { internal static class NamespaceMarker { } }
namespace Model.Origional { internal static class NamespaceMarker { } }
namespace Model.ModelBase { internal static class NamespaceMarker { } }
namespace Model.InvSetup { internal static class NamespaceMarker { } }
namespace Model.Helper_Classes { internal static class NamespaceMarker { } }
namespace Model.Data { internal static class NamespaceMarker { } }
