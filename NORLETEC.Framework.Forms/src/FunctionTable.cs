/*
 * Describes the form drawing commands by mapping each FormFunctionId to a command name and the
 * ordered types of its parameters. The table is built on the first Instance() call, whose private
 * constructor registers every entry in a ListDictionary; later calls return that same object.
 * ParamCount, ParamType and FunctionName all go through GetFunctionEntry, so an id that was never
 * registered throws there. A caller walks a command's parameters by looping nParam from 0 to
 * ParamCount-1 and asking ParamType for each.
 */
using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

namespace NORLETEC.Framework.Forms
{
    /// <summary>
    /// One row of the table, holding the command text and the parameter types in the order they are
    /// given. A null ParameterId array means the command takes no parameters, which ParamCount
    /// reports as 0.
    /// </summary>
    [ComVisible(false)]
    public class FunctionTableEntry
    {
        /// <summary>
        /// Command text such as "e.HLINE"; it is empty for the AddField entry.
        /// </summary>
        public string FunctionName;
        public ParameterId[] ParameterId; // List of Params By Type
    };

    [ComVisible(false)]
    public class FunctionTable
    {
        // Hashing Data
        protected ListDictionary m_FunctionDictionary = new ListDictionary();
        /// <summary>
        /// Created lazily by Instance() and null until the first call.
        /// </summary>
        private static FunctionTable m_Instance = null;

        // Singlton Instance
        public static FunctionTable Instance()
        {
            // Building happens here on first use, so a duplicate key in the constructor surfaces
            // as an exception from this first call.
            if (null == m_Instance) // Instance == NULL instance
            {
                m_Instance = new FunctionTable();
            }

            return m_Instance;
        }

        // Constructor
        private FunctionTable()
        {
            // One local is reused, but each block assigns a fresh FunctionTableEntry before
            // filling it, so no two ids share an entry object.
            FunctionTableEntry pEntry = null;

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.HLINE";
            pEntry.ParameterId = new ParameterId[]
            									{
            										ParameterId.IntHMI, ParameterId.Int, ParameterId.LineType
            									};
            // ListDictionary.Add throws ArgumentException if the key is already present, so each
            // FormFunctionId can be registered only once. Lookups scan the entries in order,
            // comparing keys with Equals.
            m_FunctionDictionary.Add(FormFunctionId.DrawHLine, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.VLINE";
            pEntry.ParameterId = new ParameterId[]
            									{
            										ParameterId.IntVMI, ParameterId.Int, ParameterId.LineType
            									};
            m_FunctionDictionary.Add(FormFunctionId.DrawVLine, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.SHADE";
            pEntry.ParameterId = new ParameterId[]
            									{
            										ParameterId.IntVMI, ParameterId.IntHMI, ParameterId.Int
            									};
            // SHADE and LINEBOX take the same three parameters in the same order.
            m_FunctionDictionary.Add(FormFunctionId.DrawShade, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.LINEBOX";
            pEntry.ParameterId = new ParameterId[]
            									{
            										ParameterId.IntVMI, ParameterId.IntHMI, ParameterId.Int
            									};
            m_FunctionDictionary.Add(FormFunctionId.DrawLineBox, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.BOX";
            // BOX takes a single parameter of type BoxType.
            pEntry.ParameterId = new ParameterId[]
            												{ParameterId.BoxType};
            m_FunctionDictionary.Add(FormFunctionId.DrawBox, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.TEXT";
            pEntry.ParameterId = new ParameterId[]
            												{ParameterId.String};
            m_FunctionDictionary.Add(FormFunctionId.DrawText, pEntry);


            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.BANNER";
            pEntry.ParameterId = new ParameterId[]
            	                        {
            	                        	ParameterId.BannerType, ParameterId.FontType, ParameterId.IntVMI,
            	                        	ParameterId.IntHMI, ParameterId.String, ParameterId.JustifyType,ParameterId.InversionType
            	                        };
            // BANNER takes seven parameters; for example, ParamCount(DrawBanner) is 7 and
            // ParamType(DrawBanner, 1) is FontType.
            m_FunctionDictionary.Add(FormFunctionId.DrawBanner, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.BANNEREX";
            // Same layout as e.BANNER except the font is given by LogFont rather than
            // FontType.
            pEntry.ParameterId = new ParameterId[]
            		    {ParameterId.BannerType,ParameterId.LogFont,ParameterId.IntVMI,
            		    ParameterId.IntHMI, ParameterId.String, ParameterId.JustifyType, ParameterId.InversionType};
            m_FunctionDictionary.Add(FormFunctionId.DrawBannerEx, pEntry);

            pEntry = new FunctionTableEntry();
            // BANNER2 is the BANNER list with the font parameter removed, which leaves six
            // parameters.
            pEntry.FunctionName = "e.BANNER2";
            pEntry.ParameterId = new ParameterId[]
 				                        {ParameterId.BannerType,ParameterId.IntVMI,ParameterId.IntHMI, 
                                            ParameterId.String, ParameterId.JustifyType, ParameterId.InversionType};

            m_FunctionDictionary.Add(FormFunctionId.DrawBanner2, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.FONT";
            pEntry.ParameterId = new ParameterId[]
                                { ParameterId.FontType, ParameterId.Orientation};
            // FONT, FONTEX and FONT2 set the font three ways: a FontType with an Orientation, a
            // single LogFont, or five parameters that start with a String.
            m_FunctionDictionary.Add(FormFunctionId.SetFont, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.FONTEX";
            pEntry.ParameterId = new ParameterId[]
            				    {ParameterId.LogFont};
            m_FunctionDictionary.Add(FormFunctionId.SetFontEx, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.FONT2";
            pEntry.ParameterId = new ParameterId[]
					{ParameterId.String, ParameterId.Int, ParameterId.FontWarp, ParameterId.FontStyle, ParameterId.Orientation};
            m_FunctionDictionary.Add(FormFunctionId.SetFont2, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.ABS";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.Int, ParameterId.Int };
            m_FunctionDictionary.Add(FormFunctionId.SetAbs, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.HABS";
            // HABS and VABS both start with an Int; the second parameter is IntHMI for HABS and
            // IntVMI for VABS.
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.Int, ParameterId.IntHMI };
            m_FunctionDictionary.Add(FormFunctionId.SetHAbs, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.VABS";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.Int, ParameterId.IntVMI };
            m_FunctionDictionary.Add(FormFunctionId.SetVAbs, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.HREL";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.IntHMI };
            m_FunctionDictionary.Add(FormFunctionId.SetHRel, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.VREL";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.IntVMI };
            m_FunctionDictionary.Add(FormFunctionId.SetVRel, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.JUMP";
            // JUMP, JUMPH and JUMPV share one parameter list, IntHMI then IntVMI, and differ only
            // by name and id.
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.IntHMI, ParameterId.IntVMI };
            m_FunctionDictionary.Add(FormFunctionId.Jump, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.JUMPH";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.IntHMI, ParameterId.IntVMI };
            m_FunctionDictionary.Add(FormFunctionId.JumpH, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.JUMPV";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.IntHMI, ParameterId.IntVMI };
            m_FunctionDictionary.Add(FormFunctionId.JumpV, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.SAVE";
            // SAVE has no parameters, so ParameterId stays null rather than an empty array.
            // Callers must rely on ParamCount, which maps null to 0, because ParamType would throw
            // NullReferenceException when it indexes a null array.
            pEntry.ParameterId = null;
            m_FunctionDictionary.Add(FormFunctionId.Save, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.SETLMARGIN";
            // The left margin is the one parameter typed IntLMargin.
            pEntry.ParameterId = new ParameterId[] { ParameterId.IntLMargin };
            m_FunctionDictionary.Add(FormFunctionId.SetLMargin, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.HMI";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.IntHMI };
            m_FunctionDictionary.Add(FormFunctionId.SetHMI, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.VMI";
            pEntry.ParameterId = new ParameterId[]
            				    { ParameterId.IntVMI };
            m_FunctionDictionary.Add(FormFunctionId.SetVMI, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.CR";
            // CR, CRLF and LF also take no parameters and store null, as SAVE does.
            pEntry.ParameterId = null;
            m_FunctionDictionary.Add(FormFunctionId.SetCR, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.CRLF";
            pEntry.ParameterId = null;
            m_FunctionDictionary.Add(FormFunctionId.SetCRLF, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.LF";
            pEntry.ParameterId = null;
            m_FunctionDictionary.Add(FormFunctionId.SetLF, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.CHARSPACING";
            pEntry.ParameterId = new ParameterId[]
					{ParameterId.Int};
            m_FunctionDictionary.Add(FormFunctionId.CharSpacing, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.ABSCHARSPACING";
            pEntry.ParameterId = new ParameterId[]
					{ParameterId.Int};			
            m_FunctionDictionary.Add(FormFunctionId.AbsCharSpacing, pEntry);

            pEntry = new FunctionTableEntry();
            // The field entry has an empty command name, so FunctionName returns "" for AddField.
            pEntry.FunctionName = "";
            // AddField takes ten parameters: a String, two IntHMI/IntVMI pairs, a JustifyType and
            // four Ints.
            pEntry.ParameterId = new ParameterId[]
					{ParameterId.String, ParameterId.IntHMI, ParameterId.IntVMI, ParameterId.IntHMI, ParameterId.IntVMI, ParameterId.JustifyType, ParameterId.Int,
					ParameterId.Int, ParameterId.Int, ParameterId.Int};				
            m_FunctionDictionary.Add(FormFunctionId.AddField, pEntry);

            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.INSERTBMP";
            // INSERTBMP takes the Bitmap itself, matching the FunctionParam Bitmap constructor,
            // while INSERTBMPBYFILE below takes a String instead.
            pEntry.ParameterId = new ParameterId[] 
                   {ParameterId.Bitmap };
            m_FunctionDictionary.Add(FormFunctionId.InsertBMP, pEntry);

                pEntry = new FunctionTableEntry();
                pEntry.FunctionName = "e.INSERTBMPBYFILE";
                pEntry.ParameterId = new ParameterId[] { ParameterId.String };
                m_FunctionDictionary.Add(FormFunctionId.InsertBMPByFile, pEntry);


            pEntry = new FunctionTableEntry();
            pEntry.FunctionName = "e.CLEARFIELD";
            pEntry.ParameterId = new ParameterId[]
            						{ParameterId.String};
            m_FunctionDictionary.Add(FormFunctionId.ClearField, pEntry);
        }

        // Return Parameter Count
        public int ParamCount(FormFunctionId Func)
        {
            // An unregistered id throws in GetFunctionEntry before any count is taken. A
            // registered id gives its array length, for example 7 for DrawBanner, or 0 where the
            // array is null.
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
            FunctionTableEntry pEntry = GetFunctionEntry(Func);
            // Indexes the array with no bounds check of its own, so nParam must lie in
            // 0..ParamCount-1 or IndexOutOfRangeException is thrown. For a parameterless command,
            // the null array throws NullReferenceException. For example, ParamType(DrawHLine, 2)
            // returns LineType.
            return pEntry.ParameterId[nParam];
        }

        public string FunctionName(FormFunctionId Func)
        {
            FunctionTableEntry pEntry = GetFunctionEntry(Func);
            // The result can be empty because AddField has no command text, so "" does not signal
            // a missing entry; a missing id throws instead.
            return pEntry.FunctionName;
        }


        protected FunctionTableEntry GetFunctionEntry(FormFunctionId Func)
        {
            // The ListDictionary indexer returns null for a key it does not hold, and the cast
            // keeps that null, which is how an unknown id is detected.
            FunctionTableEntry pEntry = (FunctionTableEntry) m_FunctionDictionary[Func];

            if (null == pEntry)
            {
                // ArgumentNullException derives from ArgumentException, so a handler for
                // ArgumentException also catches unknown ids.
                throw new ArgumentNullException("Function Table Entry object is null!");
            }

            return pEntry;
        }
    }
}
