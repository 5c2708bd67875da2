/*
 * Holds what the page, section and subsection share and moves it to and from a binary stream.
 * LoadHeader and SaveHeader, and LoadFunctions and SaveFunctions, each read exactly what the other
 * writes. Functions go group by group, and FunctionTable gives each function id's parameter count
 * and kinds, since the stream stores neither. Form also uses ReadString and WriteString for its
 * own strings.
 */
namespace NORLETEC.Framework.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;
    using Collections;
    using InteropServices;

    /// <summary>
    /// Base of the page, section and subsection: id, name, areas and the binary print script.
    /// Strings are an int byte count then the text in Encoding.Default; the print script holds one
    /// function list per FunctionGroup, each a count then the functions (id, then the parameters
    /// in the kinds FunctionTable gives).
    /// </summary>
    [ComVisible( false )]
    public abstract class FormVisualObject : IFormVisualObject
    {
        protected string _name;
        protected byte[] m_DWordBuffer = new byte[4];
        protected int m_nEmptyInt = 0;

        /// <summary>
        /// One empty collection for each group index from 0 through DrawFields, so loading and
        /// saving walk the same number of groups.
        /// </summary>
        protected FormVisualObject( int id, string name )
        {
            Id = id;
            _name = name;
            FormFunctions = new FormFunctionCollection[(int)FunctionGroup.DrawFields + 1];
            for ( int index = 0; index < FormFunctions.Length; index++ )
                FormFunctions[index] = new FormFunctionCollection();
        }

        public int Id { get; private set; }

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public abstract FieldCollection Fields { get; }

        [Category( "Area" )]
        public Rectangle BannerRect { get; set; }

        [Category( "Area" )]
        public Rectangle AreaRect { get; set; }

        [Category( "Area" )]
        public int AreaWidth { get; set; }

        [Category( "Area" )]
        public Rectangle VisibleAreaRect { get; set; }

        [Category( "Area" )]
        public Rectangle VisibleBannerRect { get; set; }

        [Category( "Area" )]
        public Point Anchor { get; set; }

        [Browsable( false )]
        public FormFunctionCollection[] FormFunctions { get; private set; }

        internal static string ReadString( Stream stream )
        {
            byte[] buffer = new byte[4];
            stream.Read( buffer, 0, 4 );
            // The length prefix counts bytes, not characters, in BitConverter's machine byte
            // order; in a single-byte code page "AB" is the int 2 then two bytes, and a zero
            // length gives an empty string.
            buffer = new byte[BitConverter.ToInt32( buffer, 0 )];
            stream.Read( buffer, 0, buffer.Length );
            return System.Text.Encoding.Default.GetString( buffer );
        }

        internal static void WriteString( string value, BinaryWriter writer )
        {
            // Null is written as a zero length and reads back as an empty string.
            byte[] buffer = System.Text.Encoding.Default.GetBytes( value ?? string.Empty );
            writer.Write( buffer.Length );
            writer.Write( buffer );
        }

        /// <summary>
        /// The header holds the banner and area rectangles, the area width and the anchor.
        /// </summary>
        protected void LoadHeader( Stream stream )
        {
            // Reads 11 ints (44 bytes): banner and area rectangles, the width, then anchor X and
            // Y; the visible rectangles are not stored.
            BinaryReader reader = new BinaryReader( stream );
            BannerRect = ReadRectangle( reader );
            AreaRect = ReadRectangle( reader );
            AreaWidth = reader.ReadInt32();
            Anchor = new Point( reader.ReadInt32(), reader.ReadInt32() );
        }

        protected void SaveHeader( BinaryWriter writer )
        {
            WriteRectangle( BannerRect, writer );
            WriteRectangle( AreaRect, writer );
            writer.Write( AreaWidth );
            writer.Write( Anchor.X );
            writer.Write( Anchor.Y );
        }

        protected void LoadFunctions( Stream stream )
        {
            BinaryReader reader = new BinaryReader( stream );
            FunctionTable table = FunctionTable.Instance();

            // Each collection is cleared first so a reload does not append, then filled from a
            // count and that many functions.
            foreach ( FormFunctionCollection collection in FormFunctions )
            {
                collection.Clear();
                int count = reader.ReadInt32();
                for ( int index = 0; index < count; index++ )
                {
                    FormFunctionId type = (FormFunctionId)reader.ReadInt32();
                    // The stream holds no parameter count or kinds, so the table must match the
                    // one used when writing, or every later read is misaligned.
                    IFunctionParam[] parameters = new IFunctionParam[table.ParamCount( type )];
                    for ( int param = 0; param < parameters.Length; param++ )
                        parameters[param] = ReadParam( reader, table.ParamType( type, param ) );

                    collection.Add( new FormFunction( type, parameters ) );
                }
            }
        }

        protected void SaveFunctions( BinaryWriter writer )
        {
            FunctionTable table = FunctionTable.Instance();

            foreach ( FormFunctionCollection collection in FormFunctions )
            {
                writer.Write( collection.Count );
                foreach ( IFormFunction fx in collection )
                {
                    writer.Write( (int)fx.Type );
                    // The count comes from the table, not fx.Params, so each function needs at
                    // least that many parameters; any extra are not written.
                    for ( int param = 0; param < table.ParamCount( fx.Type ); param++ )
                        WriteParam( writer, table.ParamType( fx.Type, param ), fx.Params[param].Value );
                }
            }
        }

        private static FunctionParam ReadParam( BinaryReader reader, ParameterId type )
        {
            switch ( type )
            {
                case ParameterId.String:
                    return new FunctionParam( type, ReadString( reader.BaseStream ) );
                case ParameterId.LogFont:
                    // Stored as the structure's raw marshalled bytes with no length prefix; the
                    // unmanaged copy is freed even if marshalling throws.
                    IntPtr ptr = Marshal.AllocHGlobal( Marshal.SizeOf( typeof( LOGFONT ) ) );
                    try
                    {
                        Marshal.Copy( reader.ReadBytes( Marshal.SizeOf( typeof( LOGFONT ) ) ), 0, ptr, Marshal.SizeOf( typeof( LOGFONT ) ) );
                        return new FunctionParam( type, (LOGFONT)Marshal.PtrToStructure( ptr, typeof( LOGFONT ) ) );
                    }
                    finally
                    {
                        Marshal.FreeHGlobal( ptr );
                    }
                case ParameterId.Bitmap:
                    // An int byte count then the image bytes; the MemoryStream stays open under
                    // the Bitmap.
                    return new FunctionParam( type, new Bitmap( new MemoryStream( reader.ReadBytes( reader.ReadInt32() ) ) ) );
                default:
                    // Every other kind is a single Int32.
                    return new FunctionParam( type, reader.ReadInt32() );
            }
        }

        private static void WriteParam( BinaryWriter writer, ParameterId type, object value )
        {
            switch ( type )
            {
                case ParameterId.String:
                    WriteString( (string)value, writer );
                    break;
                case ParameterId.LogFont:
                    byte[] bytes = new byte[Marshal.SizeOf( typeof( LOGFONT ) )];
                    IntPtr ptr = Marshal.AllocHGlobal( bytes.Length );
                    try
                    {
                        Marshal.StructureToPtr( (LOGFONT)value, ptr, false );
                        Marshal.Copy( ptr, bytes, 0, bytes.Length );
                    }
                    finally
                    {
                        Marshal.FreeHGlobal( ptr );
                    }
                    // Always Marshal.SizeOf(LOGFONT) bytes, the count ReadParam reads back.
                    writer.Write( bytes );
                    break;
                case ParameterId.Bitmap:
                    // Encoded as BMP whatever the image's source format, with the encoded length
                    // written first.
                    MemoryStream image = new MemoryStream();
                    ( (Bitmap)value ).Save( image, ImageFormat.Bmp );
                    writer.Write( (int)image.Length );
                    writer.Write( image.ToArray() );
                    break;
                default:
                    // The value must be a boxed int; any other boxed type throws
                    // InvalidCastException.
                    writer.Write( (int)value );
                    break;
            }
        }

        private static Rectangle ReadRectangle( BinaryReader reader )
        {
            // Arguments are evaluated left to right, giving X, Y, Width, Height as WriteRectangle
            // writes them.
            return new Rectangle( reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32() );
        }

        private static void WriteRectangle( Rectangle rect, BinaryWriter writer )
        {
            writer.Write( rect.X );
            writer.Write( rect.Y );
            writer.Write( rect.Width );
            writer.Write( rect.Height );
        }
    }
}
