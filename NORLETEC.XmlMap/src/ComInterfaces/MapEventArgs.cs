/*
 * Event data for map loading. It holds whether the map passed validation and a warning text, and
 * both properties stay writable after construction.
 */
using System;
using System.Runtime.InteropServices;

namespace NORLETEC.XmlMap.ComInterfaces
{

    [ComVisible(true)]
    public class MapEventArgs : EventArgs
    {
        public MapEventArgs(bool validated, string warning)
        {
            Validated = validated;
            Warning = warning;
        }

        public bool Validated { get; set; }
        public string Warning { get; set; }
    }

}
