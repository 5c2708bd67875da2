/*
 * Names a string-to-string Dictionary type without adding any members.
 */
using System.Collections.Generic;

namespace NORLETEC.UAD.DataModels
{
    public class CaptureGroupCollection : Dictionary<string, string>
    {
        public CaptureGroupCollection() : base() { }
    }
}
