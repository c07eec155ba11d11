/*
 * Lazily creates one settings object and loads it from a settings store under the common
 * application data path. Loading holds a named mutex for up to five seconds, reads the store, and
 * copies known keys into fields. Any failure, including a mutex timeout, is logged and leaves the
 * built-in defaults in place. The only exposed value is ActionDeleteTodayOnly, which defaults to
 * true.
 */
using System;
using System.Reflection;
using System.IO;
using System.Security.AccessControl;

using log4net;
using Privevex.Utility;

namespace Privevex.Noah.Modules
{
    /// <summary>
    /// Class for storing the MobileAPI settings.
    /// </summary>
    class MobileAPISettings
    {
        #region private fields

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static MobileAPISettings instance = null;
        private readonly string SettingsPath = Path.Combine(ExecutionContext.Noah.CommonAppDataPath, "MobileAPI");
        /// <summary>
        /// A named mutex is visible to other processes, which lets separate processes take turns on
        /// the same settings folder.
        /// </summary>
        private readonly string MutexName = "MobileAPISettings";


        private bool InLoadSettings = false;
        private int SettingsVersion = 0;

        // default values
        private bool _ActionDeleteTodayOnly = true;


        #endregion

        #region Constructor

        /// <summary>
        /// Hide constructor... this is a classic singleton - use MobileAPISettings.Instance to get this object.
        /// </summary>
        private MobileAPISettings()
        {

        }

        #endregion
        #region Public properties

        public static MobileAPISettings Instance
        {
            get
            {
                // First access builds the instance and loads it before returning; a failed load
                // still returns the instance, holding defaults.
                if (instance == null)
                {
                    instance = new MobileAPISettings();
                    instance.LoadFromSettings();
                }
                return instance;
            }
        }
 
        #endregion

        private void LoadFromSettings()
        {
            System.Threading.Mutex mutex = null;
            bool hasHandle = false;
            try
            {
                SettingsCollection settings = new SettingsCollection();

                // Just to be extra cautious - grab a Mutex so that only one instance
                // of Noah attempts to read/write settings to disk at once.
                mutex = new System.Threading.Mutex(false, MutexName);
                // Waits up to 5 seconds; a false result means another holder kept the mutex, and
                // the throw below is caught within this method.
                hasHandle = mutex.WaitOne(5 * 1000, false);
                if (hasHandle == false)
                {
                    throw new TimeoutException("MobileAPISettings mutex timeout");

                }

                InLoadSettings = true;
                settings.Load(SettingsPath);

                // The current field value is passed as the default, so a missing or unparsable key
                // keeps true.
                this._ActionDeleteTodayOnly = GetSetting("ActionDeleteTodayOnly", _ActionDeleteTodayOnly, settings);


            }
            catch (Exception ex)
            {
                log.Error("Error loading settings for MobileAPI, using default values", ex);
            }
            finally
            {
                InLoadSettings = false;

                // don't forget to release the mutex
                if (hasHandle == true)
                {
                    // Released only when WaitOne succeeded, since releasing a mutex this thread
                    // does not own throws.
                    mutex.ReleaseMutex();
                }
            }
        }

        private bool GetSetting(string key, bool defaultval, SettingsCollection settings)
        {
            bool returnval;
            string val = settings.GetSetting(key);
            // bool.TryParse accepts only True or False text, ignoring case and surrounding
            // whitespace, so values such as 1 or yes fall back to the default.
            if (val == null || !bool.TryParse(val, out returnval))
                returnval = defaultval;

            return returnval;
        }

        private int GetSetting(string key, int defaultval, SettingsCollection settings)
        {
            int returnval;
            string val = settings.GetSetting(key);
            // Same fallback rule for integers: for example, 12 parses, while 12.5 or an empty
            // string returns the default.
            if (val == null || !int.TryParse(val, out returnval))
                returnval = defaultval;

            return returnval;
        }

        public bool ActionDeleteTodayOnly
        {
            get { return _ActionDeleteTodayOnly; }
        }
    }
}
