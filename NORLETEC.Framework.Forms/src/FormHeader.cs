using System;
using System.Runtime.InteropServices;
using System.IO;
using System.ComponentModel;

namespace NORLETEC.Framework.Forms
{
    [ComVisible(false)]
    public class FormHeader : NORLETEC.Framework.Forms.IFormHeader
    {
        public static readonly string FormHeaderText = @"SampleWebForm, Copyright (c) 2000, Example Imaging Corp.";

        /// <summary>
        /// 64 - 4 - 8 - 2 - 4 - 2 = 44 zero bytes pad the header to its fixed size. This must
        /// change if a field is added or resized. HeaderSize is static, so it is already set when
        /// this instance field is initialised.
        /// </summary>
        protected readonly long ReservedSize = HeaderSize - sizeof(uint) - sizeof(double) - sizeof(short) - sizeof(int) - sizeof(short);
        public static readonly int HeaderSize = 64;

        protected uint _version = 0;
        protected DateTime _created;
        protected StockFormIcon _formIconId;
        protected uint _originalSectionSize;
        private FormClassifications _classifications;

        [Category("Header")]
        public ushort MajorVer
        {
            get
            {
                // The high 16 bits hold the major version. 0x00020001 gives major 2.
                return (ushort)(this._version >> 16);
            }
        }

        [Category("Header")]
        public ushort MinorVer
        {
            get
            {
                // The low 16 bits hold the minor version. 0x00020001 gives minor 1.
                return (ushort) (this._version & 0xFFFF);
            }
        }

        #region IFormHeader Members

        /// <summary>
        /// Date and time "document" was created
        /// </summary>
        [Category("Header")]
        public DateTime Created
        {
            get
            {
                return this._created;
            }
            set
            {
                this._created = value;
            }
        }

        /// <summary>
        /// Ordinal of the icon used by the document
        /// </summary>
        [Category("Header")]
        public StockFormIcon Icon
        {
            get
            {
                return this._formIconId;
            }
            set
            {
                this._formIconId = value;
            }
        }

        /// <summary>
        /// Formerly the OriginalSectionSize is a (at one time) a 4 byte value that contains a value that is the number of bytes for the form section. while the form is in use it may have been changed at this point
        /// it is used as a "position marker" to indicate where the form section data can be found. it is ideally the total size of the form file less the length of the header (64), the size of the repeaters (2)
        /// and the very last 4 bytes (0, 3, 0, 2.) so, the smallest vector should have the number 50.
        /// </summary>
        [Category("Header")]
        public uint RawFormSize
        {
            get
            {
                return this._originalSectionSize;
            }
            set
            {
                _originalSectionSize = value;
            }
        }

        /// <summary>
        /// The classification of the form
        /// </summary>
        [Category("Header")]
        public FormClassifications Classifications
        {
            get
            {
                return this._classifications;
            }
            set
            {
                _classifications = value;
            }
        }

        /// <summary>
        /// Is the form replicated?
        /// </summary>
        [Category("Header")]
        public bool IsReplicated
        {
            get
            {
                // The flags are 2 bytes on disk, so masking goes through ushort. Each flag getter
                // and setter touches only its own bit.
                return FormClassifications.Replicated == (FormClassifications)((ushort)this._classifications & (ushort)FormClassifications.Replicated);
            }
            set
            {
                if (value)
                    this._classifications = (FormClassifications)((ushort)this._classifications | (ushort)FormClassifications.Replicated);
                else
                    this._classifications = (FormClassifications)((ushort)this._classifications & ~(ushort)FormClassifications.Replicated);
            }
        }

        /// <summary>
        /// Is the form a "Main" form?
        /// </summary>
        [Category("Header")]
        public bool IsMain
        {
            get
            {
                return FormClassifications.Main == (FormClassifications)((ushort)this._classifications & (ushort)FormClassifications.Main);
            }
            set
            {
                if (value)
                    this._classifications = (FormClassifications)((ushort)this._classifications | (ushort)FormClassifications.Main);
                else
                    this._classifications = (FormClassifications)((ushort)this._classifications & ~(ushort)FormClassifications.Main);
            }
        }

        /// <summary>
        /// Is the form a "Supplemental form?
        /// </summary>
        [Category("Header")]
        public bool IsSupplemental
        {
            get
            {
                return FormClassifications.Supplemental == (FormClassifications)((ushort)this._classifications & (ushort)FormClassifications.Supplemental);
            }
            set
            {
                if (value)
                    this._classifications = (FormClassifications)((ushort)this._classifications | (ushort)FormClassifications.Supplemental);
                else
                    this._classifications = (FormClassifications)((ushort)this._classifications & ~(ushort)FormClassifications.Supplemental);
            }
        }

        /// <summary>
        /// Is the form an exhibit form?
        /// </summary>
        [Category("Header")]
        public bool IsExhibit
        {
            get
            {
                return FormClassifications.Exhibit == (FormClassifications)((ushort)this._classifications & (ushort)FormClassifications.Exhibit);
            }
            set
            {
                if (value)
                    this._classifications = (FormClassifications)((ushort)this._classifications | (ushort)FormClassifications.Exhibit);
                else
                    this._classifications = (FormClassifications)((ushort)this._classifications & ~(ushort)FormClassifications.Exhibit);
            }
        }

        /// <summary>
        /// Is this a business management form?
        /// </summary>
        [Category("Header")]
        public bool IsBusinessManagement
        {
            get
            {
                return FormClassifications.BusinessManagement == (FormClassifications)((ushort)this._classifications & (ushort)FormClassifications.BusinessManagement);
            }
            set
            {
                if (value)
                    this._classifications = (FormClassifications)((ushort)this._classifications | (ushort)FormClassifications.BusinessManagement);
                else
                    this._classifications = (FormClassifications)((ushort)this._classifications & ~(ushort)FormClassifications.BusinessManagement);
            }
        }

        #endregion

        #region Public Methods
        public FormHeader()
        {
            _version = 0;
            // New headers are stamped with local time, and Save stores that as an OLE Automation
            // date.
            _created = DateTime.Now;
            _formIconId = StockFormIcon.Generic;
            _originalSectionSize = 0;
        }

        public override string ToString()
        {
            return string.Empty;
        }

        public void Load(Stream stream)
        {
            // The whole 64-byte header is read at once. The fields below sit at fixed offsets
            // within it, and the reserved tail is ignored.
            byte[] bc = new byte[FormHeader.HeaderSize];
            stream.Read(bc, 0, FormHeader.HeaderSize);

            // Offsets 0 to 3: version as a uint, major in the high word and minor in the low word.
            this._version = BitConverter.ToUInt32(bc, 0);
            try
            {
                // Offsets 4 to 11: creation time as an OLE Automation date. FromOADate throws on
                // values out of its range.
                this._created = DateTime.FromOADate(BitConverter.ToDouble(bc, 4));
            }
            catch (Exception)
            {
                // An unreadable date falls back to 1900-01-01 00:00 so a bad date does not stop
                // the header from loading.
                this._created = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            }

            // Offsets 12 to 13 hold the icon, 14 to 17 the section size and 18 to 19 the
            // classification flags. The enum casts keep values that have no named member.
            this._formIconId = (StockFormIcon)BitConverter.ToInt16(bc, 12);
            this._originalSectionSize = BitConverter.ToUInt32(bc, 14);
            this._classifications = (FormClassifications)BitConverter.ToUInt16(bc, 18);

        }

        public void Save(BinaryWriter writer)
        {
            // ReservedSize zero bytes, written last so the header always totals HeaderSize (64)
            // bytes.
            byte[] rs = new byte[ReservedSize];

            // Fields are written in the same order and widths that Load reads: 4, 8, 2, 4 and 2
            // bytes. Changing a width here or in Load shifts every later offset.
            writer.Write(this._version);
            writer.Write(this._created.ToOADate());
            // The icon is written as 2 bytes to match the ToInt16 read at offset 12.
            writer.Write((short)this._formIconId);
            writer.Write(this._originalSectionSize);
            writer.Write((ushort)this._classifications);
            writer.Write(rs);    

            return;
        }
        #endregion
    }
}
