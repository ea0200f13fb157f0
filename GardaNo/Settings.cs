/*
 * Stores user profile and app state values as strings in the cross-platform settings store given
 * by CrossSettings.Current. Each value has a private key string and a default. Its public property
 * reads with GetValueOrDefault, which returns the default while nothing is stored under the key,
 * and writes with AddOrUpdateValue, which overwrites any earlier value. No property depends on
 * another, so they can be read or written in any order.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace GardaNo
{
    /// <summary>
    /// This is the Settings static class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters. 
    /// </summary>
    public static class Settings
    {
        

        /// <summary>
        /// Key strings are the names values are saved under on the device. Renaming one makes
        /// previously saved data unreachable through its property, and two properties given the
        /// same key would share one stored slot.
        /// </summary>
        private const string SettingsKey = "settings_key";
        /// <summary>
        /// Defaults are returned only while the key is absent, so a stored value equal to the
        /// default cannot be told apart from one never written.
        /// </summary>
        private static readonly string SettingsDefault = "";

        private const string IdKey = "Id_key";
        private static readonly string IdDefault = "";

        private const string nombreKey = "nombre_key";
        private static readonly string nombreDefault = "";

        private const string edadKey = "edad_key";
        private static readonly string edadDefault = "";

        private const string estaturaKey = "estatura_key";
        private static readonly string estaturaDefault = "";

        private const string pesoKey = "peso_key";
        private static readonly string pesoDefault = "";

        private const string IMCKey = "IMC_key";
        private static readonly string IMCDefault ="";

        private const string perfilKey = "perfil_key";
        private static readonly string perfilDefault = "";

        private const string dietaKey = "dieta_key";
        private static readonly string dietaDefault = "";

        private const string rutinaKey = "rutina_key";
        private static readonly string rutinaDefault = "";

        private const string aparKey = "apar_key";
        private static readonly string aparDefault = "";

        private const string cataKey = "cata_key";
        private static readonly string cataDefault = "";

        private const string stKey = "st_key";
        private static readonly string stDefault = "";

        /// <summary>
        /// This value is saved under "st_video", a different name from stKey's "st_key", so the
        /// video and st values never overwrite each other.
        /// </summary>
        private const string videoKey = "st_video";
        private static readonly string VideoDefault = "";

        private const string reinicioKey = "reinicio_key";
        private static readonly string reinicioDefault = "";

        #region Setting Constants
        /// <summary>
        /// The store is fetched from CrossSettings.Current on every access rather than cached in a
        /// field.
        /// </summary>
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        /// <summary>
        /// Every property below has this shape: the getter reads, and the setter writes, the single
        /// key paired with it.
        /// </summary>
        public static string ReinicioSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(reinicioKey, reinicioDefault);
            }
            set
            {
                // After this write, any later read of the property from anywhere in the app
                // returns the new value, because all reads go to the same store.
                AppSettings.AddOrUpdateValue(reinicioKey, value);
            }
        }
            
        public static string VideoSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(videoKey, VideoDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(videoKey, value);
            }
        }

        /// <summary>
        /// The cata and apar values are plain strings under their own keys, and this class sets no
        /// format for them.
        /// </summary>
        public static string cataSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(cataKey, cataDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(cataKey, value);
            }
        }

        public static string aparSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(aparKey, aparDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(aparKey, value);
            }
        }

        /// <summary>
        /// GeneralSettings is stored under "settings_key", not under a name built from "General".
        /// </summary>
        public static string GeneralSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(SettingsKey, SettingsDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(SettingsKey, value);
            }
        }

        /// <summary>
        /// The Id is kept as text, so any numeric or lookup use is left to the caller.
        /// </summary>
        public static string IdSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(IdKey, IdDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(IdKey, value);
            }
        }

        public static string nombreSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(nombreKey, nombreDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(nombreKey, value);
            }
        }
        /// <summary>
        /// Age, height, weight and IMC are all stored as strings, so callers must parse them and
        /// handle the default case before doing arithmetic.
        /// </summary>
        public static string edadSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(edadKey, edadDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(edadKey, value);
            }
        }
        public static string estaturaSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(estaturaKey, estaturaDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(estaturaKey, value);
            }
        }
        public static string pesoSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(pesoKey, pesoDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(pesoKey, value);
            }
        }
        /// <summary>
        /// This class does not compute IMC from peso and estatura. Whatever string is assigned is
        /// kept unchanged.
        /// </summary>
        public static string IMCSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(IMCKey, IMCDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(IMCKey, value);
            }
        }
        public static string perfilSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(perfilKey, perfilDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(perfilKey, value);
            }
        }

        public static string dietaSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(dietaKey, dietaDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(dietaKey, value);
            }
        }

        public static string rutinaSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(rutinaKey, rutinaDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(rutinaKey, value);
            }
        }

        /// <summary>
        /// This holds whatever string the caller assigns under "st_key", with no checking or
        /// conversion.
        /// </summary>
        public static string stSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(stKey, stDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(stKey, value);
            }
        }






        #endregion
    }
}
