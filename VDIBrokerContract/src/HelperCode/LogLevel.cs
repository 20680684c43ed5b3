using System.Diagnostics;

namespace HelperCode
{
    /// <summary>
    /// Helper class containing logging constants.
    /// </summary>
    enum LogLevel
    {
        /// <summary>
        /// Levels rise in severity; All is lowest and None highest.
        /// </summary>
        All = 0,
        Debug = 1,
        Info = 2,
        Warning = 3,
        Error = 4,
        None = 5
    }
}
