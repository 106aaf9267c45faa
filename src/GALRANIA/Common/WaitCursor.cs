using System;
using System.Windows.Forms;

namespace GALRANIA.Common
{
	/// <summary>
	/// Shows the wait cursor on a control until Close or Dispose.
	/// </summary>
	internal class WaitCursor : IDisposable
	{
		private Control m_Control;
		private readonly Cursor m_Cursor;
		private readonly bool m_UseWaitCursor;

		internal WaitCursor(Control control)
		{
			m_Control = control;
			m_Cursor = Cursor.Current;
			m_UseWaitCursor = control.UseWaitCursor;
			control.UseWaitCursor = true;
			Cursor.Current = Cursors.WaitCursor;
		}

		/// <summary>
		/// Restores the cursor; a second call does nothing.
		/// </summary>
		internal void Close()
		{
			if (null != m_Control)
			{
				m_Control.UseWaitCursor = m_UseWaitCursor;
				Cursor.Current = m_Cursor;
				m_Control = null;
			}
		}

		public void Dispose()
		{
			Close();
		}
	}
}
