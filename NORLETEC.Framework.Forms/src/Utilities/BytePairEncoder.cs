/*
 * Compresses a stream block by block with byte pair encoding and expands it again. Each block has
 * its own pair table, written before its packed bytes, and Expand replaces codes with their pairs
 * until only literal bytes remain.
 */
namespace NORLETEC.Framework.Utilities
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Byte pair compression: a block's most frequent pair of bytes is replaced by a byte that the
    /// block does not use, again and again while a pair repeats and an unused byte is left.
    /// </summary>
    public interface IBytePairEncoder
    {
        void Compress( Stream input, Stream output );
        /// <summary>
        /// Reads until Position reaches Length, so the input must be seekable.
        /// </summary>
        void Expand( Stream input, Stream output );
    }

    /// <summary>
    /// The input is read to its end and packed in blocks of up to BlockSize bytes. Each block is
    /// written as the pair count (a byte), the pairs (code, left, right), the packed length (an
    /// int) and the packed bytes.
    /// </summary>
    public class BytePairEncoder : IBytePairEncoder
    {
        private const int BlockSize = 8192;

        public void Compress( Stream input, Stream output )
        {
            BinaryWriter writer = new BinaryWriter( output );
            byte[] block = new byte[BlockSize];
            int read;
            while ( ( read = input.Read( block, 0, BlockSize ) ) > 0 )
            {
                // Trims the copy to the bytes read: a last read of 100 bytes leaves 100.
                List<byte> data = new List<byte>( block );
                data.RemoveRange( read, BlockSize - read );
                // Only values absent from the block become codes, which is how Expand tells codes
                // from literals; a non-empty block uses at least one value, so at most 255 pairs
                // are made and the count fits a byte.
                bool[] used = new bool[256];
                data.ForEach( x => used[x] = true );

                List<byte[]> pairs = new List<byte[]>();
                int code = 0;
                while ( true )
                {
                    while ( code < 256 && used[code] )
                        code++;
                    // Overlapping pairs are counted, so AAA counts AA twice; on a tie the pair
                    // that first reached the count wins.
                    int[] counts = new int[65536];
                    int best = 0;
                    for ( int index = 0; index + 1 < data.Count; index++ )
                    {
                        int pair = ( data[index] << 8 ) | data[index + 1];
                        if ( ++counts[pair] > counts[best] )
                            best = pair;
                    }
                    // A pair seen under three times is not replaced; each table entry itself costs
                    // three bytes.
                    if ( code == 256 || counts[best] < 3 )
                        break;

                    used[code] = true;
                    // Left and right may be codes from earlier rounds, so pairs nest.
                    pairs.Add( new byte[] { (byte)code, (byte)( best >> 8 ), (byte)best } );
                    List<byte> packed = new List<byte>( data.Count );
                    // Replaces left to right without overlap: with best AA, AAA becomes code then
                    // A.
                    for ( int index = 0; index < data.Count; index++ )
                    {
                        if ( index + 1 < data.Count && ( ( data[index] << 8 ) | data[index + 1] ) == best )
                        {
                            packed.Add( (byte)code );
                            index++;
                        }
                        else
                        {
                            packed.Add( data[index] );
                        }
                    }
                    data = packed;
                }

                writer.Write( (byte)pairs.Count );
                pairs.ForEach( writer.Write );
                writer.Write( data.Count );
                writer.Write( data.ToArray() );
            }
            writer.Flush();
        }

        public void Expand( Stream input, Stream output )
        {
            BinaryReader reader = new BinaryReader( input );
            while ( input.Position < input.Length )
            {
                // Tables are reset per block, since codes hold only within their block.
                bool[] isCode = new bool[256];
                byte[] left = new byte[256];
                byte[] right = new byte[256];
                for ( int count = reader.ReadByte(); count > 0; count-- )
                {
                    byte code = reader.ReadByte();
                    isCode[code] = true;
                    left[code] = reader.ReadByte();
                    right[code] = reader.ReadByte();
                }

                Stack<byte> stack = new Stack<byte>();
                foreach ( byte packed in reader.ReadBytes( reader.ReadInt32() ) )
                {
                    stack.Push( packed );
                    while ( stack.Count > 0 )
                    {
                        byte value = stack.Pop();
                        if ( isCode[value] )
                        {
                            // Right is pushed before left so left comes out first: with X = (A, Y)
                            // and Y = (B, C), X expands to A, B, C.
                            stack.Push( right[value] );
                            stack.Push( left[value] );
                        }
                        else
                        {
                            output.WriteByte( value );
                        }
                    }
                }
            }
        }
    }
}
