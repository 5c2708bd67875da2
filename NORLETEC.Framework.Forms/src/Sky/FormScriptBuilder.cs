/*
 * Builds C# source for one events class per form from expressions registered for three event
 * kinds. Each Add call numbers its expression from zero within its kind and returns that number.
 * CreateSource turns every entry into a method named by EventsBase.BuildEventName, so EventsBase
 * can later find the method from the same number. The methods are spliced into a class template
 * deriving from EventsBase, under one marker comment per event kind. Expression text is inserted
 * verbatim, so it must be a valid C# expression of the method's return type; it may use the local
 * Default and the dataSource parameter.
 */
namespace NORLETEC.Framework.Forms.Sky
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public class FormScriptBuilder : IFormScriptBuilder
    {
        private IDictionary<int, ExpressionInfo> _onDisplays = new Dictionary<int, ExpressionInfo>();
        private IDictionary<int, ExpressionInfo> _onLocations = new Dictionary<int, ExpressionInfo>();
        private IDictionary<int, ExpressionInfo> _onSizes = new Dictionary<int, ExpressionInfo>();

        public int AddOnDisplay( string expression, bool defaultValue )
        {
            // The id is the count before adding, so ids run 0, 1, 2 in call order, and each kind
            // keeps its own numbering.
            var methodId = _onDisplays.Count;
            _onDisplays.Add( methodId, new OnDisplayExpressionInfo { Expression = expression, Default = defaultValue } );
            return methodId;
        }

        public int AddOnLocation( string expression, Point defaultValue )
        {
            var methodId = _onLocations.Count;
            _onLocations.Add( methodId, new OnLocationExpressionInfo { Expression = expression, Default = defaultValue } );
            return methodId;
        }

        public int AddOnSize( string expression, Size defaultValue )
        {
            var methodId = _onSizes.Count;
            _onSizes.Add( methodId, new OnSizeExpressionInfo { Expression = expression, Default = defaultValue } );
            return methodId;
        }

        public string CreateSource( string formId )
        {
            var onDisplayMethods = BuildMethods( _onDisplays, OnDisplayTemplate, EventsBase.OnDisplayName );
            var onLocationMethods = BuildMethods( _onLocations, OnLocationTemplate, EventsBase.OnLocationName );
            var onSizeMethods = BuildMethods( _onSizes, OnSizeTemplate, EventsBase.OnSizeName );

            // Line endings are forced to CRLF first so the markers, which end in "\r\n", match
            // however the template's line breaks were stored. The class is named EventsFor plus
            // the form id, e.g. "EventsFor12".
            var classSource = ClassTemplate.Replace( "\r\n", "\n" ).Replace( "\n", "\r\n" ).Replace( "{{class-name}}", String.Format( "EventsFor{0}", formId ) );
            classSource = AddMethods( classSource, onDisplayMethods, "// OnDisplay\r\n" ); 
            classSource = AddMethods( classSource, onLocationMethods, "// OnLocation\r\n" );
            classSource = AddMethods( classSource, onSizeMethods, "// OnSize\r\n" );

            return classSource;
        }

        private string AddMethods( string source, IEnumerable<string> fxs, string insertToken )
        {
            foreach ( var fx in fxs )
            {
                // Each method goes straight after the marker, so later methods land above earlier
                // ones: adding A then B leaves B first. The order does not matter because lookup
                // is by name. If the marker is missing, nothing is inserted.
                var insertTokenIndex = source.IndexOf( insertToken );
                if ( - 1 != insertTokenIndex )
                {
                    source = source.Insert( insertTokenIndex + insertToken.Length, fx );
                }
            }

            return source;
        }

        private IEnumerable<string> BuildMethods( IDictionary<int, ExpressionInfo> expressions, string template, string baseName )
        {
            IList<string> methods = new List<string>();
            String eventName, method;
            foreach ( var expressionKey in expressions.Keys )
            {
                eventName = EventsBase.BuildEventName( baseName, expressionKey );
                // For id 0, default true and expression "!Default", the display template yields
                // public bool OnDisplay0( IScriptDataSource dataSource ){ bool Default = true;
                // return !Default; }.
                method = template.Replace("{{method-name}}", eventName )
                    .Replace("{{default}}", expressions[expressionKey].DefaultToScript())
                    .Replace("{{expression}}", expressions[expressionKey].Expression);

                methods.Add( method );
            }

            return methods;
        }

        /// <summary>
        /// The three marker comments are the insertion points AddMethods searches for; changing one
        /// here without changing CreateSource silently drops that kind's methods.
        /// </summary>
        private string ClassTemplate
        {
            get
            {
                return @"using System;
using System.Drawing;
using NORLETEC.Framework.Forms.Sky;

namespace NORLETEC.FormDefinitionScript
{
   public class {{class-name}} : EventsBase
   {
      // OnDisplay

      // OnLocation
	  
      // OnSize
   }
}
";
            }
        }

        private string OnDisplayTemplate
        {
            get
            {
                return @"public bool {{method-name}}( IScriptDataSource dataSource ){ bool Default = {{default}}; return {{expression}}; }
";
            }
        }

        private string OnLocationTemplate
        {
            get
            {
                return @"public Point {{method-name}}( IScriptDataSource dataSource ){ Point Default = {{default}}; return {{expression}}; }
";
            }
        }

        private string OnSizeTemplate
        {
            get
            {
                return @"public Size {{method-name}}( IScriptDataSource dataSource ){ Size Default = {{default}}; return {{expression}}; }
";
            }
        }
    }

    /// <summary>
    /// Default is kept as object, and each subclass checks its type before turning it into C#
    /// source.
    /// </summary>
    public abstract class ExpressionInfo
    {
        public string Expression { get; set; }
        public object Default { get; set;}
        public abstract string DefaultToScript();
    }

    public class OnDisplayExpressionInfo : ExpressionInfo
    {
        public override string DefaultToScript()
        {
            // A null or non-bool default throws InvalidOperationException.
            if ( ! (Default is bool) ) { throw new InvalidOperationException( "Default is not of type bool." ); }
            return ((bool)Default) ? "true" : "false";
        }
    }

    public class OnLocationExpressionInfo : ExpressionInfo
    {
        public override string DefaultToScript()
        {
            if ( !( Default is Point ) ) { throw new InvalidOperationException( "Default is not of type Point." ); }
            // A Point of (3, 4) becomes " new Point( 3, 4 )", which follows "Point Default =" in
            // the template.
            return String.Format( " new Point( {0}, {1} )", ( (Point)Default).X, ( (Point)Default ).Y );
        }
    }

    public class OnSizeExpressionInfo : ExpressionInfo
    {
        public override string DefaultToScript()
        {
            if ( !( Default is Size ) ) { throw new InvalidOperationException( "Default is not of type Size." ); }
            // Works like the location case but for Size: width 5 and height 6 give " new Size( 5,
            // 6 )", and a null or mismatched default throws.
            return String.Format( " new Size( {0}, {1} )", ( (Size)Default ).Width, ( (Size)Default ).Height );
        }
    }
}
