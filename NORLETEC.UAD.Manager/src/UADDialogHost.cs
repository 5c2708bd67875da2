/*
 * Holds COM-visible data for opening a dialog. DialogHost carries the owner window handle, an
 * anchor point and an options object. DialogOptions carries the guidance visibility and the window
 * position.
 */
using System;
using System.Runtime.InteropServices;
using NORLETEC.UAD.API;

namespace NORLETEC.UAD.Manager
{
	/// <summary>
	/// A fixed Guid keeps the class identity the same for COM clients across builds.
	/// </summary>
	[ComVisible(true), Guid("B78E9C6B-7EB2-41ca-A5D9-4585B1EBC280")]
	public class DialogHost : IDialogHost
	{
		/// <summary>
		/// Until they are set, the owner is IntPtr.Zero, the anchor is (0, 0) and Options is null.
		/// </summary>
		IntPtr _Owner = IntPtr.Zero;
		int ancX = 0, ancY = 0;
		IDialogOptions _Options;

		public IntPtr Owner { get { return _Owner; } 
			set { _Owner = value; } }
		public int AnchorX { get { return ancX; } 
			set { ancX = value; } }
		public int AnchorY { get { return ancY; } 
			set { ancY = value; } }

		public IDialogOptions Options { get { return _Options; } 
			set { _Options = value; } }

	}

	[ComVisible(true), Guid("B38B7E70-0B35-4125-851E-77F807971EBF")]
	public class DialogOptions : IDialogOptions
	{
		private Visibility _GuidanceVisibility;
		private Position _WindowPosition;

		public Visibility GuidanceState { get { return _GuidanceVisibility; } 
			set { _GuidanceVisibility = value; } }
		public Position WindowPosition { get { return _WindowPosition; } 
			set { _WindowPosition = value; } }
	}
}
