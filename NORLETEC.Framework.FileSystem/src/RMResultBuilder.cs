using System.IO;
using System.Runtime.InteropServices;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Handles converting rule message object stream in binary format to object.
    /// </summary>
    [ComVisible(false)]
    public class RMResultBuilder
    {
        /// <summary>
        /// Build RMResult list from Rapid File.
        /// </summary>
        /// <param name="rapidFile"></param>
        /// <param name="streamName">the steam name that should contain the Rule Message Results</param>
        /// <returns></returns>
        public static IRMResultList BuildRMResultList(ICompoundFile rapidFile, string streamName)
        {
            IRMResultList l = new RMResultList();

            // A length of zero means there are no rule messages, and an empty list is returned.
            int ruleMessageStreamLength = rapidFile.GetStreamLength(streamName);

            // If no Rule Messages exist, the stream length will be zero.
            if (ruleMessageStreamLength > 0)
            {
                ICompoundStream rstream = rapidFile.ReadStream(streamName);
                BinaryReader br = new BinaryReader(new MemoryStream(rstream.RawData));
                // If the data ends partway through a header, the next fixed-size read throws
                // EndOfStreamException.
                while (br.BaseStream.Position < br.BaseStream.Length)
                {
                    IRMResult rmResult = new RMResult();
                    // Each record has a fixed 20-byte header of Int16, Int32, Int32, two unused
                    // Int32 values, Int16 and Int16, read in that order. The response text follows
                    // and runs up to a newline.
                    rmResult.RuleLevel = (RMRuleLevels)br.ReadInt16();
                    rmResult.RuleId = br.ReadInt32();
                    rmResult.RuleIdEx = br.ReadInt32();
                    br.ReadInt32();       //-----UNUSED bytes--------
                    br.ReadInt32();       //-----UNUSED bytes--------
                    rmResult.ResponseFlags = br.ReadInt16();
                    rmResult.ResponseType = br.ReadInt16();
                    // ReadChar decodes using the reader's default UTF-8 encoding, so one character
                    // can take more than one byte.
                    char c = br.ReadChar();
                    // The newline ends the text and is not stored. If no character is appended,
                    // ResponseText stays null rather than empty.
                    while ('\n' != c)
                    {
                        rmResult.ResponseText += c;
                        // The last record may have no trailing newline, so the loop stops at the
                        // end of the stream instead of throwing.
                        if (br.BaseStream.Position == br.BaseStream.Length) break;
                        c = br.ReadChar();
                    }
                    l.Add(rmResult);
                }
            }
            return l;
        }
    }
}
