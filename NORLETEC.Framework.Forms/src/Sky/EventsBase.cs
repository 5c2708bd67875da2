/*
 * Base class for generated form-script classes. Each On method looks up a public method on the
 * runtime type, named after the event plus a numeric id, calls it with the data source and returns
 * its result. When no such method exists, it returns the given default. The data source from the
 * most recent call is kept so the OptionValue helpers can read options while a script method runs.
 */
namespace NORLETEC.Framework.Forms.Sky
{
    using System.Drawing;
    using System.Reflection;

    /// <summary>
    /// A FX object for form scripting. This is the base class for all form event classes.
    /// </summary>
    public class EventsBase
    {
        /// <summary>
        /// These names, joined with a method id by BuildEventName, must match the method names that
        /// the script builder generates.
        /// </summary>
        public const string OnDisplayName = "OnDisplay"; 
        public const string OnLocationName = "OnLocation";
        public const string OnSizeName = "OnSize";

        /// <summary>
        /// Set on each On call and null before the first one, so calling OptionValue earlier throws
        /// NullReferenceException.
        /// </summary>
        IScriptDataSource DataSource;

        public bool OnDisplay( IScriptDataSource dataSource, int methodId, bool defaultValue )
        { 
            DataSource = dataSource;
            return ( bool ) CallMethod( OnDisplayName, dataSource, methodId, defaultValue ); 
            
        }

        public Point OnLocation( IScriptDataSource dataSource, int methodId, Point defaultValue ) 
        { 
            DataSource = dataSource;
            return ( Point )  CallMethod( OnLocationName, dataSource, methodId, defaultValue ); 
        }

        public Size OnSize( IScriptDataSource dataSource, int methodId, Size defaultValue ) 
        { 
            DataSource = dataSource;
            return ( Size )  CallMethod( OnSizeName, dataSource, methodId, defaultValue ); 
        }

        /// <summary>
        /// Appends the id to the base name, e.g. "OnDisplay" and 3 give "OnDisplay3".
        /// </summary>
        public static string BuildEventName( string baseName, int methodId )
        {
            return string.Format( "{0}{1}", baseName, methodId );
        }
        
        protected int OptionValue( string optionName, int defaultValue )
        {
            return DataSource.OptionValue( optionName, defaultValue );
        }

        protected bool OptionValue( string optionName, bool defaultValue )
        {
            return DataSource.OptionValue( optionName, defaultValue );
        }

        private object CallMethod( string methodName, IScriptDataSource dataSource, int methodId, object defaultValue )
        {
            var methodInfo = GetType().GetMethod( BuildEventName( methodName, methodId ) );
            // A found method receives only the data source; the caller casts its result, so a
            // method returning another type throws InvalidCastException.
            return ( methodInfo == null ) ? defaultValue : methodInfo.Invoke( this, new object[] { dataSource } );
        }
    }
}
