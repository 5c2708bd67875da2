/*
 * Holds one entry of a form's additional-information stream as a type tag plus a raw byte payload,
 * and reports the payload length as its size. The constructor keeps the array reference it is
 * given, so Data returns that same array.
 */
#region

using System;

#endregion

namespace NORLETEC.Framework.Forms
{
    /// <summary>
    /// Represents an item in the additional information stream of a form
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Type}: {Size}")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AdditionalFormInfo : IAdditionalFormInfo
    {
        public const int SizeOnDisk = 32;
        private byte[] _data = null;

        private AdditionalFormInfoType _type = (AdditionalFormInfoType)0xffffffff;

        public AdditionalFormInfo(AdditionalFormInfoType type, byte[] data)
        {
            _type = type;
            _data = data;
        }

        #region Implementation of IAdditionalFormInfo

        public AdditionalFormInfoType Type
        {
            get { return _type; }
        }

        public int Size
        {
            get
            {
                // A null payload reports size 0, the same as an empty array.
                if (null == _data)
                    return 0;

                return _data.Length;
            }
        }

        public byte[] Data
        {
            get { return _data; }
        }
        #endregion

        public override string ToString()
        {
            // Uses the same "Type: Size" shape as the debugger display, e.g. "FieldInfoList: 120".
            return string.Format("{0}: {1}", Type, Size);
        }
    }
}
