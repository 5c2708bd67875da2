using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

namespace NORLETEC.Framework.Forms
{
    [ComVisible(false)]
    public class FunctionTableEntry
    {
        public string FunctionName;
        /// <summary>
        /// Parameter types in the order the command takes them; null means the command takes none.
        /// </summary>
        public ParameterId[] ParameterId; // List of Params By Type
    };

    /// <summary>
    /// Maps each FormFunctionId to its command name and ordered parameter types, built once in the
    /// constructor.
    /// </summary>
    [ComVisible(false)]
    public class FunctionTable
    {
        // Hashing Data
        protected ListDictionary m_FunctionDictionary = new ListDictionary();
        /// <summary>
        /// Created lazily by Instance(); the null check is not locked, so two threads starting
        /// together can each build a table.
        /// </summary>
        private static FunctionTable m_Instance = null;

        // Singlton Instance
        public static FunctionTable Instance()
        {
            if (null == m_Instance) // Instance == NULL instance
            {
                m_Instance = new FunctionTable();
            }

            return m_Instance;
        }

        // Constructor
        private FunctionTable()
        {
            // One entry object per command is needed because the dictionary keeps a reference to
            // each added entry.
            FunctionTableEntry pEntry = null;

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.HLINE";
            pEntry.ParameterId = new ParameterId[]
            									{
            										ParameterId.k_HMI, ParameterId.k_INTEGER, ParameterId.k_LINE_WIDTH
            									};
            // ListDictionary.Add throws on a duplicate key, so each FormFunctionId may be
            // registered only once.
            m_FunctionDictionary.Add(FormFunctionId.k_HLINE, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.VLINE";
            pEntry.ParameterId = new ParameterId[]
            									{
            										ParameterId.k_VMI, ParameterId.k_INTEGER, ParameterId.k_INTEGER
            									};
            m_FunctionDictionary.Add(FormFunctionId.k_VLINE, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.SHADE";
            pEntry.ParameterId = new ParameterId[]
            									{
            										ParameterId.k_VMI, ParameterId.k_HMI, ParameterId.k_INTEGER
            									};
            m_FunctionDictionary.Add(FormFunctionId.k_SHADE, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.LINEBOX";
            pEntry.ParameterId = new ParameterId[]
            									{
            										ParameterId.k_VMI, ParameterId.k_HMI, ParameterId.k_INTEGER
            									};
            m_FunctionDictionary.Add(FormFunctionId.k_LINEBOX, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.BOX";
            // BOX takes a single parameter of type k_E_LINEBOX.
            pEntry.ParameterId = new ParameterId[]
            												{ParameterId.k_E_LINEBOX};
            m_FunctionDictionary.Add(FormFunctionId.k_BOX, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.TEXT";
            pEntry.ParameterId = new ParameterId[]
            												{ParameterId.k_STRING};
            m_FunctionDictionary.Add(FormFunctionId.k_TEXT, pEntry);


            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.BANNER";
            pEntry.ParameterId = new ParameterId[]
            	                        {
            	                        	ParameterId.k_LINE_TYPE, ParameterId.k_FONT_NUMBER, ParameterId.k_VMI,
            	                        	ParameterId.k_HMI, ParameterId.k_STRING, ParameterId.k_HORIZ_JUSTIFY,ParameterId.k_VERT_JUSTIFY
            	                        };
            m_FunctionDictionary.Add(FormFunctionId.k_BANNER, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.BANNEREX";
            // Same layout as e.BANNER except the font is given by k_FONTEX_ID rather than
            // k_FONT_NUMBER.
            pEntry.ParameterId = new ParameterId[]
            		    {ParameterId.k_LINE_TYPE,ParameterId.k_FONTEX_ID,ParameterId.k_VMI,
            		    ParameterId.k_HMI, ParameterId.k_STRING, ParameterId.k_HORIZ_JUSTIFY, ParameterId.k_VERT_JUSTIFY};
            m_FunctionDictionary.Add(FormFunctionId.k_BANNER_EX, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.BANNER2";
            // As e.BANNER but with no font parameter: six parameters instead of seven.
            pEntry.ParameterId = new ParameterId[]
 				                        {ParameterId.k_LINE_TYPE,ParameterId.k_VMI,ParameterId.k_HMI, 
                                            ParameterId.k_STRING, ParameterId.k_HORIZ_JUSTIFY, ParameterId.k_VERT_JUSTIFY};

            m_FunctionDictionary.Add(FormFunctionId.k_BANNER_2, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.FONT";
            pEntry.ParameterId = new ParameterId[]
                                { ParameterId.k_FONT_NUMBER, ParameterId.k_FONT_ID};
            m_FunctionDictionary.Add(FormFunctionId.k_FONT, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.FONTEX";
            pEntry.ParameterId = new ParameterId[]
            				    {ParameterId.k_FONTEX_ID};
            m_FunctionDictionary.Add(FormFunctionId.k_FONT_EX, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.FONT2";
            pEntry.ParameterId = new ParameterId[]
					{ParameterId.k_STRING, ParameterId.k_INTEGER, ParameterId.k_DIMENSION, ParameterId.k_COLOR, ParameterId.k_FONT_ID};
            m_FunctionDictionary.Add(FormFunctionId.k_FONT_2, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.ABS";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.k_INTEGER, ParameterId.k_INTEGER };
            m_FunctionDictionary.Add(FormFunctionId.k_ABS, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.HABS";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.k_INTEGER, ParameterId.k_HMI };
            m_FunctionDictionary.Add(FormFunctionId.k_H_ABS, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.VABS";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.k_INTEGER, ParameterId.k_VMI };
            m_FunctionDictionary.Add(FormFunctionId.k_V_ABS, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.HREL";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.k_HMI };
            m_FunctionDictionary.Add(FormFunctionId.k_H_REL, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.VREL";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.k_VMI };
            m_FunctionDictionary.Add(FormFunctionId.k_V_REL, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.JUMP";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.k_HMI, ParameterId.k_VMI };
            m_FunctionDictionary.Add(FormFunctionId.k_JUMP, pEntry);

            // JUMP, JUMPH and JUMPV all list both an HMI and a VMI parameter.
            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.JUMPH";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.k_HMI, ParameterId.k_VMI };
            m_FunctionDictionary.Add(FormFunctionId.k_JUMP_H, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.JUMPV";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.k_HMI, ParameterId.k_VMI };
            m_FunctionDictionary.Add(FormFunctionId.k_JUMP_V, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.SAVE";
            // A null list, not an empty array, marks a command with no parameters; ParamCount maps
            // it to 0.
            pEntry.ParameterId = null;
            m_FunctionDictionary.Add(FormFunctionId.k_SAVE, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.SETLMARGIN";
            // The left margin is the one parameter typed k_DPI.
            pEntry.ParameterId = new ParameterId[] { ParameterId.k_DPI };
            m_FunctionDictionary.Add(FormFunctionId.k_SET_LMARGIN, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.HMI";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.k_HMI };
            m_FunctionDictionary.Add(FormFunctionId.k_H_MI, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.VMI";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.k_VMI };
            m_FunctionDictionary.Add(FormFunctionId.k_V_MI, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.CR";
            pEntry.ParameterId = null;
            m_FunctionDictionary.Add(FormFunctionId.k_CR, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.CRLF";
            pEntry.ParameterId = null;
            m_FunctionDictionary.Add(FormFunctionId.k_CRLF, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.LF";
            pEntry.ParameterId = null;
            m_FunctionDictionary.Add(FormFunctionId.k_LF, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.CHARSPACING";
            pEntry.ParameterId = new ParameterId[]
					{ParameterId.k_INTEGER};
            m_FunctionDictionary.Add(FormFunctionId.k_CHAR_SPACING, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.ABSCHARSPACING";
            pEntry.ParameterId = new ParameterId[]
					{ParameterId.k_INTEGER};			
            m_FunctionDictionary.Add(FormFunctionId.k_ABS_CHAR_SPACING, pEntry);

            pEntry = new FunctionTableEntry();
            // The field entry has an empty command name, so FunctionName returns "" for k_FIELD.
            pEntry.FunctionName = "";
            // Ten parameters: a string, two HMI and VMI pairs, a horizontal justification and four
            // integers.
            pEntry.ParameterId = new ParameterId[]
					{ParameterId.k_STRING, ParameterId.k_HMI, ParameterId.k_VMI, ParameterId.k_HMI, ParameterId.k_VMI, ParameterId.k_HORIZ_JUSTIFY, ParameterId.k_INTEGER,
					ParameterId.k_INTEGER, ParameterId.k_INTEGER, ParameterId.k_INTEGER};				
            m_FunctionDictionary.Add(FormFunctionId.k_FIELD, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.INSERTBMP";
            pEntry.ParameterId = new ParameterId[] 
                   {ParameterId.k_BITMAP };
            m_FunctionDictionary.Add(FormFunctionId.k_INSERT_BMP, pEntry);

                pEntry = new FunctionTableEntry();
                pEntry.FunctionName = "e.INSERTBMPBYFILE";
                pEntry.ParameterId = new ParameterId[] { ParameterId.k_STRING };
                m_FunctionDictionary.Add(FormFunctionId.k_INSERT_BMP_BY_FILE, pEntry);


            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.CLEARFIELD";
            pEntry.ParameterId = new ParameterId[]
            						{ParameterId.k_STRING};
            m_FunctionDictionary.Add(FormFunctionId.k_CLEARFIELD, pEntry);
        }

        // Return Parameter Count
        public int ParamCount(FormFunctionId Func)
        {
            // Throws if Func has no entry rather than returning 0.
            FunctionTableEntry pEntry = GetFunctionEntry(Func);
            if (null == pEntry.ParameterId)
            {
                return 0;
            }
            return pEntry.ParameterId.Length;
        }

        // Return Parameter Type
        public ParameterId ParamType(FormFunctionId Func, int nParam)
        {
            // nParam is zero based and must be below ParamCount(Func); commands with a null list
            // throw NullReferenceException for any index, others throw IndexOutOfRangeException
            // past the end.
            FunctionTableEntry pEntry = GetFunctionEntry(Func);
            return pEntry.ParameterId[nParam];
        }

        public string FunctionName(FormFunctionId Func)
        {
            FunctionTableEntry pEntry = GetFunctionEntry(Func);
            return pEntry.FunctionName;
        }


        /// <summary>
        /// ListDictionary lookup is a linear scan, which stays cheap for a table of this size.
        /// </summary>
        protected FunctionTableEntry GetFunctionEntry(FormFunctionId Func)
        {
            // The indexer returns null for an unknown key instead of throwing, so the null test
            // below is what reports an unregistered function.
            FunctionTableEntry pEntry = (FunctionTableEntry) m_FunctionDictionary[Func];

            if (null == pEntry)
            {
                // The text goes into the paramName slot of this exception, not its message.
                throw new ArgumentNullException("Function Table Entry object is null!");
            }

            return pEntry;
        }
    }
}
