/*
 * Holds the compiler results for a form's event script and lazily creates, then caches, one
 * instance of the first type in the compiled assembly.
 */
namespace NORLETEC.Framework.Forms.Sky
{
    using System;
    using System.CodeDom.Compiler;
    using System.Linq;
    using System.Reflection;

    internal class FormEventsInfo
    {
        private EventsBase _formEvents;

        public CompilerResults Results { get; set; }
        public Assembly Assembly { get { return ( Results == null ) ? null : Results.CompiledAssembly; } }
        public EventsBase FormEvents { get { GetFormEvents(); return _formEvents; } }

        private void GetFormEvents()
        {
            // Returns early when the instance already exists or no assembly is available, so
            // FormEvents stays null without results; a first type that does not derive from
            // EventsBase makes the cast throw InvalidCastException.
            if ( _formEvents != null || Assembly == null ) { return; }

            var type = Assembly.GetTypes().FirstOrDefault();
            if ( type == null ) { return; }

            _formEvents = (EventsBase)Activator.CreateInstance( type );
        }
    }
}
