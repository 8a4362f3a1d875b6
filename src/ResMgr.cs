using System;
using System.CodeDom.Compiler;
using System.Resources;
using System.Globalization;
using System.Reflection;
namespace Agilent.TMFramework.Connectivity
{
    /// <summary>
    /// Encapsulates the strings used in the Application
    /// </summary>
    internal sealed class ResMgr {
        /// <summary>
        /// Provides indirect access to a string in the application's resource file
        /// </summary>
        /// <param name="name">name</param>
        /// <returns>resource string</returns>
        public static string GetString( string name ) {
            return GetString( null, name );
        }

        /// <summary>
        /// Provides indirect access to a string in the application's resource file
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="args">args</param>
        /// <returns>resource string</returns>
        public static string GetString( string name, params object[] args ) {
            // Passing a single null or no arguments returns the raw string without formatting.
            return GetString( null, name, args );
        }

        /// <summary>
        /// Provides indirect access to a string in the application's resource file
        /// </summary>
        /// <param name="culture">culture</param>
        /// <param name="name">name</param>
        /// <returns>resource string</returns>
        public static string GetString( CultureInfo culture, string name ) {
            ResMgr loader = ResMgr.GetLoader();
            if ( loader == null )
                return null;

            // A null culture makes the ResourceManager use the current UI culture; an unknown name
            // returns null rather than throwing.
            return loader.rm.GetString( name, culture );
        }

        /// <summary>
        /// Provides indirect access to a string in the application's resource file
        /// </summary>
        /// <param name="culture">culture</param>
        /// <param name="name">name</param>
        /// <param name="args">args</param>
        /// <returns>resource string</returns>
        public static string GetString( CultureInfo culture, string name, params object[] args ) {
            // Returns null when the name is missing, so callers must handle null instead of
            // catching a FormatException.
            string format = GetString( culture, name );
            if ( format == null )
                return null;
            // Skipping the format call when there are no arguments keeps literal braces in a
            // string from raising a FormatException.
            if ( args != null && args.Length > 0 )
                format = string.Format( culture, format, args );
            return format;
        }

        /// <summary>
        /// Provides indirect access to an object in the application's resource file
        /// </summary>
        /// <param name="name">name</param>
        /// <returns>resource object</returns>
        public static object GetObject( string name ) {
            return GetObject( null, name );
        }

        /// <summary>
        /// Provides indirect access to an object in the application's resource file
        /// </summary>
        /// <param name="culture">culture</param>
        /// <param name="name">name</param>
        /// <returns>resource object</returns>
        public static object GetObject( CultureInfo culture, string name ) {
            ResMgr loader = ResMgr.GetLoader();
            if ( loader == null )
                return null;

            return loader.rm.GetObject( name, culture );
        }
        /// <summary>
        /// Defines constants for each string in the Resources file
        /// </summary>
        // InterfaceSelectionEntry
        internal const string InterfaceSelectionEntry = "InterfaceSelectionEntry";
        // InterfaceDescriptionText
        internal const string InterfaceDescriptionText = "InterfaceDescriptionText";
        // InstanceSelectionEntry
        internal const string InstanceSelectionEntry = "InstanceSelectionEntry";
        // InstanceDescriptionText
        internal const string InstanceDescriptionText = "InstanceDescriptionText";
        // ViewTitle
        internal const string ViewTitle = "ViewTitle";
        // DialogSynopsis
        internal const string DialogSynopsis = "DialogSynopsis";
        // IntfSectionOpenFailed
        internal const string IntfSectionOpenFailed = "IntfSectionOpenFailed";
        // BusAddressOutOfRange
        internal const string BusAddressOutOfRange = "BusAddressOutOfRange";
        // InterfaceNotFound
        internal const string InterfaceNotFound = "InterfaceNotFound";
        // InterfaceUnspecifiedError
        internal const string InterfaceUnspecifiedError = "InterfaceUnspecifiedError";
        // InconsistentBoardNumberAndVisaInterfaceId
        internal const string InconsistentBoardNumberAndVisaInterfaceId = "InconsistentBoardNumberAndVisaInterfaceId";

        private ResourceManager rm;
        private static ResMgr loader;

        /// <summary>
        /// Private, so the only instance is the one created by GetLoader.
        /// </summary>
        ResMgr() { 
            Type loaderClass = GetType();
            // The resource base name is derived from this class's namespace, so moving the class
            // to another namespace breaks every lookup.
            string resNamespace = loaderClass.Namespace + ".Res";
            rm = new ResourceManager( resNamespace, loaderClass.Module.Assembly );
        }

        static ResMgr GetLoader() {
            // Double-checked creation: the outer test avoids taking the lock once the loader
            // exists, and the inner test stops two threads that both saw null from each creating
            // one.
            if ( loader == null ) {
                // Locking on the type object shares the lock with any other code that locks on the
                // same type.
                lock ( typeof( ResMgr ) ) {
                    if ( loader == null )
                        loader = new ResMgr();
                }
            }
            return loader;
        }
    }
}
