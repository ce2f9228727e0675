/*
 * Holds the app's login page address, a marker text for external links, and the user-facing
 * strings for biometric login prompts and for the dialogs that ask users to turn on face or
 * fingerprint login. The strings come in separate Android and iOS sets.
 */
using Plugin.Fingerprint.Abstractions;
using Xamarin.Essentials;

namespace DalvaVo
{
    public static class Constants
    {
        /// <summary>
        /// Kept as a full absolute HTTPS address, scheme included.
        /// </summary>
        public static string ApplicationURL = "https://www.claimsportal.example/pinreg/login.do";

        /// <summary>
        /// Written as a key=value pair in query-string form.
        /// </summary>
        public static string ExternalLinkAttribute = "external=true";

        /// <summary>
        /// Face ID and Touch ID wording for the iOS prompt.
        /// </summary>
        public static string BiometricPromptFaceId = "Face ID can be used to log in to your account";

        public static string BiometricPromptTouchId = "Touch ID can be used to log in to your account";

        /// <summary>
        /// Android prompt strings come as title and body pairs, one pair for face and one for
        /// fingerprint.
        /// </summary>
        public static string BiometricAndroidTitleFace = "Log in with Face";

        public static string BiometricAndroidBodyFace = "Use your face to access your account";

        public static string BiometricAndroidTitleFingerprint = "Log in with Fingerprint";

        public static string BiometricAndroidBodyFingerprint = "Use your fingerprint to access your account";

        /// <summary>
        /// Each settings dialog has a title and a body, per platform and per biometric kind.
        /// </summary>
        public static string AndroidSettingsFaceTitle = "Set Up Face Login";

        public static string AndroidSettingsFaceBody = "You can use your face instead of your password to log in. To use this feature, enable face login in your Settings.";

        public static string AndroidSettingsFingerpringTitle = "Set Up Fingerprint Login";

        public static string AndroidSettingsFingerprintBody = "You can use your fingerprint instead of your password to log in. To use this feature, enable fingerprint login in your Settings.";

        public static string IosSettingsFaceTitle = "Set Up Face ID";

        public static string IosSettingsFaceBody = "You can use Face ID instead of your password to log in. To use this feature, enable Face ID in your Settings.";

        public static string IosSettingsFingerpringTitle = "Set Up Touch ID";

        public static string IosSettingsFingerprintBody = "You can use Touch ID instead of your password to log in. To use this feature, enable Touch ID in your Settings.";

        /// <summary>
        /// These button labels carry no platform in their names.
        /// </summary>
        public static string SettingNegativeButton = "Not Now";

        public static string SettingsPositiveButton = "Enable";

    }

}
