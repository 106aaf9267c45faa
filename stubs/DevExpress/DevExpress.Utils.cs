// Stand-in for the DevExpress controls (namespace DevExpress.Utils), written on System.Windows.Forms:
// appearance settings, super tips and a tooltip controller, with only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum HorzAlignment
	{
		Default,
		Near,
		Center,
		Far
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseTextOptions { get; set; }
	}

	/// <summary>
	/// ForeColor is the owner control's; BackColor is only kept (a control may refuse Transparent).
	/// </summary>
	public class AppearanceObject
	{
		private readonly Control m_Owner;

		public AppearanceObject(Control owner)
		{
			m_Owner= owner;
		}

		public Color ForeColor
		{
			get { return m_Owner.ForeColor; }
			set { m_Owner.ForeColor= value; }
		}

		public Color BackColor { get; set; }

		public AppearanceOptions Options { get; } = new AppearanceOptions();

		public TextOptions TextOptions { get; } = new TextOptions();
	}

	public class ToolTipItem
	{
		public string Text { get; set; }
	}

	public class SuperToolTip
	{
		public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();

		/// <summary>
		/// The items' texts, one a line.
		/// </summary>
		public override string ToString()
		{
			return string.Join(Environment.NewLine, Items.ConvertAll(item => item.Text));
		}
	}

	/// <summary>
	/// Shows a hint at a screen point, over the active form (else the last one opened).
	/// </summary>
	public class ToolTipController : Component
	{
		private readonly ToolTip m_ToolTip= new ToolTip();
		private IWin32Window m_Window;

		public ToolTipController()
		{
		}

		public ToolTipController(IContainer container)
		{
			container.Add(this);
		}

		public int AutoPopDelay { get; set; } = 5000;

		public void ShowHint(string text, Point screenPoint)
		{
			HideHint();
			Form form= Form.ActiveForm ?? ((Application.OpenForms.Count > 0) ? Application.OpenForms[Application.OpenForms.Count - 1] : null);
			if (form == null)
				return;
			m_Window= form;
			m_ToolTip.Show(text, form, form.PointToClient(screenPoint), AutoPopDelay);
		}

		public void HideHint()
		{
			if (m_Window != null)
				m_ToolTip.Hide(m_Window);
			m_Window= null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_ToolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
