/*
 * Base form for the UAD dialogs. It keeps the data source, field location, map object, editable
 * flag and guidance flag in private fields behind virtual properties, which subclasses may
 * override. The creator strategies set these after construction, so they stay at their defaults
 * (null or false) until then.
 */
using System.Windows.Forms;

using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.DialogCreatorStrategies;

namespace NORLETEC.UAD.Manager.Dialogs
{
	public partial class UADDialogForm : Form, IUADDialog
	{
		private IReportDataSource _DataSource = null;
		private IFormFieldLocation _FormFieldLocation;
		private FctMap _FctMapDataObject = null;
		private bool _DialogIsEditable = false;
		private bool _ShowGuidance = false;

		public UADDialogForm()
		{
		}

		public virtual IReportDataSource DataSource
		{
			get { return _DataSource; }
			set { _DataSource = value; }
		}

		public virtual IFormFieldLocation FormFieldLocation
		{
			get { return _FormFieldLocation; }
			set { _FormFieldLocation = value; }
		}

		public virtual FctMap FctMapObject
		{
			get { return _FctMapDataObject; }
			set { _FctMapDataObject = value; }
		}

		public virtual bool IsEditable
		{
			get { return _DialogIsEditable; }
			set { _DialogIsEditable = value; }
		}

		public virtual bool ShowGuidance
		{
			get { return _ShowGuidance; }
			set { _ShowGuidance = value; }
		}

		/// <summary>
		/// The base form reports no guidance area, so its width is 0; subclasses can override this.
		/// </summary>
		public virtual int GuidanceAreaWidth
		{
			get { return 0; }
		}
	
	}
}
