// Stand-in for Android (Mono.Android), which no registry here serves: only what MainActivity and the
// Resource class call. Activity.Main does what Android does when the app is opened.
using System;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        // The resource ids are fixed here: there is nothing to update.
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Theme { get; set; }

        public bool MainLauncher { get; set; }
    }

    public class Activity
    {
        /// <summary>
        /// Opens the app: creates the activity marked MainLauncher and calls its OnCreate.
        /// </summary>
        public static void Main()
        {
            var launcher = typeof(Activity).Assembly.GetTypes().Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            ((Activity)Activator.CreateInstance(launcher)).OnCreate(null);
        }

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }
    }
}
