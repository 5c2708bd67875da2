using NORLETEC.Framework.Forms;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Models data requred to generate a pack entry in the ConfigIni
    /// </summary>
    public class PakBuilderEntry
    {
        /// <summary>
        /// The data storage associated with the entry
        /// </summary>
        public string DataStorage { get; set; }

        /// <summary>
        /// The iteration of the entry
        /// </summary>
        public int Iteration { get; set; }

        /// <summary>
        /// The form object associated with this entry
        /// </summary>
        public IForm TheForm { get; set; }

        /// <summary>
        /// Returns the priority of the form.  Main being the highest priority.
        /// </summary>
        public int Weight 
        { 
            get
            {
                if (null == TheForm)
                    return 9999;
                if (0 == string.Compare( "ORDER", TheForm.FormId, true))
                    return 100;

                if (TheForm.Header.IsMain)
                    return 250;

                if (TheForm.Header.IsSupplemental)
                    return 500;

                if (TheForm.Header.IsReplicated)
                    return 750;

                return 1000;
            }
        }

        public override string ToString()
        {
            return string.Format("DataStorage: '{0}', Iteration: {1}, TheForm: {2}", DataStorage, Iteration, TheForm == null ? "(null)" : TheForm.FormId);
        }

        /// <summary>
        /// Comparison routine that compares one entry with another based upon weight comparisons
        /// </summary>
        public static int Compare(PakBuilderEntry lhs, PakBuilderEntry rhs)
        {
            if (lhs.Weight < rhs.Weight)
                return -1;
            if (lhs.Weight > rhs.Weight)
                return 1;
            return 0;
        }
    }
   
}
