// Stand-in for the Plugin.Fingerprint package, which no registry here serves. Constants.cs imports
// its namespace and uses nothing in it, so the namespace is all that is declared.
namespace Plugin.Fingerprint.Abstractions
{
}
