// Stand-in for the Android device and MAUI's Android host, which can't be had here: only the
// members that the app calls, doing no platform work.
namespace Java.Lang
{
    public class Object
    {
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
    }
}

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
    }

    public class Application
    {
        public static Android.Content.Context Context { get; } = new();
    }
}

namespace Microsoft.Maui
{
    public class MauiAppCompatActivity : Android.App.Activity
    {
    }
}
