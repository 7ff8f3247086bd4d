/*
 * Reads entries from the application's appSettings section through ConfigurationManager and
 * returns them as strings, nullable booleans and numbers, or files and directories that must
 * exist. Every typed reader first calls GetAppSetting(key, mode), which applies the AppSettingMode
 * rule: Optional returns whatever is stored, null for an absent key; both mandatory modes throw
 * ArgumentException for an absent key; MandatoryForbidEmpty also throws for an empty value. Each
 * typed reader then turns null or empty into a null result and parses with the invariant culture.
 * A FormatException becomes an ArgumentException that names the key. Overloads without a mode use
 * Optional, and overloads taking a default return it in place of null.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;


namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Description r?sum?e de AppConfig.
    /// </summary>
    public static class AppSettingTools
    {
        #region string

        public static string GetAppSetting(string appSettingKey, AppSettingMode appSettingMode)
        {
            // An empty key is rejected as well as a null one, before any lookup, though the
            // exception type speaks only of null.
            if (string.IsNullOrEmpty(appSettingKey)) throw new ArgumentNullException("appSettingKey");

            // The indexer gives null when the key is absent and an empty string for an entry
            // written as value="", and that difference is what the two mandatory modes test.
            String result = ConfigurationManager.AppSettings[appSettingKey];
            switch (appSettingMode)
            {
            case AppSettingMode.Optional:
                return result;
            case AppSettingMode.MandatoryAcceptEmpty:
                if(result == null) throw new ArgumentException("Missing AppSetting '" + appSettingKey + "' in App.Config");
                return result;
            case AppSettingMode.MandatoryForbidEmpty:
                if(result == null) throw new ArgumentException("Missing AppSetting '" + appSettingKey + "' in App.Config");
                if(result == "") throw new ArgumentException("No value for AppSetting '" + appSettingKey + "' in App.Config");
                return result;
            default:
                // Reached only by an AppSettingMode value none of the three cases handles, such as
                // an integer cast to the enum.
                throw new NotImplementedException(appSettingMode.ToString());
            }
        }

        /// <summary>
        /// Optional mode, so an absent key yields null; only an empty or null key throws.
        /// </summary>
        public static string GetAppSetting(string appSettingKey)
        {
            return GetAppSetting(appSettingKey, AppSettingMode.Optional);
        }

        public static Boolean? GetBoolean(string appSettingKey, AppSettingMode appSettingMode)
        {
            String result = GetAppSetting(appSettingKey, appSettingMode);
            // An empty value gives null here even under MandatoryAcceptEmpty, so that mode can
            // still return null from the typed readers while the key exists.
            if (String.IsNullOrEmpty(result)) return null;
            try
            {
                // Convert.ToBoolean accepts only "True" or "False", ignoring case and surrounding
                // whitespace; "1" or "yes" raise FormatException and end in the ArgumentException
                // below.
                return Convert.ToBoolean(result, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                throw new ArgumentException("The AppSetting '" + appSettingKey + "' can not be converted to boolean.");
            }
        }

        public static Boolean? GetBoolean(string appSettingKey)
        {
            return GetBoolean(appSettingKey, AppSettingMode.Optional);
        }

        public static Boolean GetBoolean(string appSettingKey, Boolean defaultValue)
        {
            Boolean? result = GetBoolean(appSettingKey, AppSettingMode.Optional);
            // The default replaces only a missing or empty value; a present but unparsable value
            // such as "abc" still throws ArgumentException.
            return result == null ? defaultValue : result.Value;
        }

        public static Int32? GetInt(string appSettingKey, AppSettingMode appSettingMode)
        {
            String result = GetAppSetting(appSettingKey, appSettingMode);
            if (String.IsNullOrEmpty(result)) return null;
            try
            {
                // Only FormatException is translated; a value outside the Int32 range, for example
                // "3000000000", raises OverflowException, which reaches the caller unchanged.
                return Convert.ToInt32(result, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                throw new ArgumentException("The AppSetting '" + appSettingKey + "' can not be converted to integer.");
            }
        }

        public static Int32? GetInt(string appSettingKey)
        {
            return GetInt(appSettingKey, AppSettingMode.Optional);
        }

        public static Int32 GetInt(string appSettingKey, int defaultValue)
        {
            Int32? result = GetInt(appSettingKey, AppSettingMode.Optional);
            return result == null ? defaultValue : result.Value;
        }

        public static Decimal? GetDecimal(string appSettingKey, AppSettingMode appSettingMode)
        {
            String result = GetAppSetting(appSettingKey, appSettingMode);
            if (String.IsNullOrEmpty(result)) return null;
            try
            {
                // With the invariant culture "." is the decimal separator whatever the machine
                // culture, so "2.5" reads as two and a half on a French system too.
                return Convert.ToDecimal(result, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                throw new ArgumentException("The AppSetting '" + appSettingKey + "' can not be converted to decimal.");
            }
        }

        public static Decimal? GetDecimal(string appSettingKey)
        {
            return GetDecimal(appSettingKey, AppSettingMode.Optional);
        }

        public static Decimal GetDecimal(string appSettingKey, decimal defaultValue)
        {
            decimal? result = GetDecimal(appSettingKey, AppSettingMode.Optional);
            return result == null ? defaultValue : result.Value;
        }

        public static Double? GetDouble(string appSettingKey, AppSettingMode appSettingMode)
        {
            String result = GetAppSetting(appSettingKey, appSettingMode);
            if (String.IsNullOrEmpty(result)) return null;

            try
            {
                // Parsed with the invariant culture like the decimal reader, so the config text
                // does not depend on the machine's regional settings.
                return Convert.ToDouble(result, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                throw new ArgumentException("The AppSetting '" + appSettingKey + "' can not be converted to double.");
            }
        }

        public static Double? GetDouble(string appSettingKey)
        {
            return GetDouble(appSettingKey, AppSettingMode.Optional);
        }

        public static Double GetDouble(string appSettingKey, double defaultValue)
        {
            Double? result = GetDouble(appSettingKey, AppSettingMode.Optional);
            return result == null ? defaultValue : result.Value;
        }

        #endregion

        #region file & directory

        public static FileInfo GetExistingFile(string appSettingKey, AppSettingMode appSettingMode)
        {
            // The mode check runs before the existence check, so a mandatory key that is missing
            // fails on the key and never reaches the file system.
            String result = GetAppSetting(appSettingKey, appSettingMode);
            if (String.IsNullOrEmpty(result)) return null;

            // File.Exists also returns false for a path naming a directory, for an invalid path
            // and when the caller cannot read it; all of these give the ArgumentException. A
            // relative path is resolved against the current working directory.
            if (!File.Exists(result))
            {
                throw new ArgumentException("File '" + result + "' from appSetting '" + appSettingKey + "' does not exists.");
            }

            return new FileInfo(result);
        }

        public static FileInfo GetExistingFile(string appSettingKey)
        {
            return GetExistingFile(appSettingKey, AppSettingMode.Optional);
        }

        public static DirectoryInfo GetExistingDirectory(string appSettingKey, AppSettingMode appSettingMode)
        {
            String result = GetAppSetting(appSettingKey, appSettingMode);
            if (String.IsNullOrEmpty(result)) return null;

            // Directory.Exists returns false for a path naming a file, so a file path here is
            // reported as a missing directory.
            if (!Directory.Exists(result))
            {
                throw new ArgumentException("Directory '" + result + "' from appSetting '" + appSettingKey + "' does not exists.");
            }

            return new DirectoryInfo(result);
        }

        public static DirectoryInfo GetExistingDirectory(string appSettingKey)
        {
            return GetExistingDirectory(appSettingKey, AppSettingMode.Optional);
        }

        #endregion
    }
}
