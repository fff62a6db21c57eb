// Stand-in for the Android platform (Mono.Android): namespaces the app imports without using a type from them.
// Each holds one internal type so that the using directives compile.
namespace Android.Hardware { internal static class Imported { } }
namespace Android.Views.InputMethods { internal static class Imported { } }
namespace Android.Text.Method { internal static class Imported { } }
namespace Android.Views.Animations { internal static class Imported { } }
namespace Android.Support.V4.App { internal static class Imported { } }
namespace Android.Telecom { internal static class Imported { } }
namespace Android.Service.Voice { internal static class Imported { } }
namespace Java.Security { internal static class Imported { } }
namespace Java.Text { internal static class Imported { } }
