// Stand-in for the DevExpress controls (namespace DevExpress.XtraEditors), written on
// System.Windows.Forms: each editor is the matching WinForms control, and its `Properties`
// object (the RepositoryItem* classes below) forwards what the project sets to that control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors
{
	#region Forms

	public class XtraForm : Form
	{
		public XtraForm()
		{
			IconOptions= new FormIconOptions(this);
		}

		public FormIconOptions IconOptions { get; }
	}

	public class FormIconOptions
	{
		private readonly Form m_Form;

		internal FormIconOptions(Form form)
		{
			m_Form= form;
		}

		public bool ShowIcon
		{
			get { return m_Form.ShowIcon; }
			set { m_Form.ShowIcon= value; }
		}
	}

	/// <summary>
	/// A modal XtraForm with the message in a label and one button per answer.
	/// </summary>
	public static class XtraMessageBox
	{
		public static DialogResult Show(string text, string caption)
		{
			return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		/// <summary>
		/// The icon argument is ignored here, and buttons are captioned with the DialogResult name;
		/// XtraMessageBox in DevExpress shows the icon.
		/// </summary>
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (XtraForm form= new XtraForm())
			{
				form.Text= caption;
				form.FormBorderStyle= FormBorderStyle.FixedDialog;
				form.MinimizeBox= form.MaximizeBox= form.ShowInTaskbar= false;
				form.StartPosition= FormStartPosition.CenterScreen;

				LabelControl label= new LabelControl { Name= "lblMessage", Text= text, Location= new Point(12, 12), MaximumSize= new Size(500, 0) };
				form.Controls.Add(label);
				Size textSize= label.PreferredSize;

				DialogResult[] answers= Answers(buttons);
				int width= Math.Max(textSize.Width + 24, answers.Length * 81 + 18);
				int top= 12 + textSize.Height + 16;
				for (int i= 0; i < answers.Length; i++)
				{
					SimpleButton button= new SimpleButton { Text= answers[i].ToString(), DialogResult= answers[i], Size= new Size(75, 23) };
					button.Location= new Point(width - (answers.Length - i) * 81 - 6, top);
					form.Controls.Add(button);
					if (i == 0)
						form.AcceptButton= button;
					if (answers[i] == DialogResult.Cancel || (answers.Length == 1) || (answers[i] == DialogResult.No && buttons == MessageBoxButtons.YesNo))
						form.CancelButton= button;
				}
				form.ClientSize= new Size(width, top + 35);
				return form.ShowDialog();
			}
		}

		private static DialogResult[] Answers(MessageBoxButtons buttons)
		{
			switch (buttons)
			{
				case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
				case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
				case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
				case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
				case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
				default: return new[] { DialogResult.OK };
			}
		}
	}

	#endregion

	#region Properties (repository items)

	public class RepositoryItem : ISupportInitialize
	{
		internal RepositoryItem(Control owner)
		{
			Appearance= new AppearanceObject(owner);
		}

		public AppearanceObject Appearance { get; }

		/// <summary>
		/// Only stored, so the editor's border never changes; in DevExpress this sets the editor's
		/// border style.
		/// </summary>
		public BorderStyles BorderStyle { get; set; }

		/// <summary>
		/// Both do nothing here, whereas DevExpress defers applying property changes until EndInit.
		/// </summary>
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		private readonly TextBox m_Owner;

		internal RepositoryItemTextEdit(TextBox owner) : base(owner)
		{
			m_Owner= owner;
		}

		public char PasswordChar
		{
			get { return m_Owner.PasswordChar; }
			set { m_Owner.PasswordChar= value; }
		}

		public MaskProperties Mask { get; } = new MaskProperties();
	}

	public class RepositoryItemComboBox : RepositoryItem
	{
		private readonly ComboBox m_Owner;

		internal RepositoryItemComboBox(ComboBox owner) : base(owner)
		{
			m_Owner= owner;
			Items= new ComboBoxItemCollection(owner.Items);
		}

		/// <summary>
		/// Kept but never drawn; DevExpress shows these as the editor's buttons.
		/// </summary>
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

		public ComboBoxItemCollection Items { get; }

		public int DropDownRows
		{
			get { return m_Owner.MaxDropDownItems; }
			set { m_Owner.MaxDropDownItems= value; }
		}

		/// <summary>
		/// Items sorted by their text.
		/// </summary>
		public bool Sorted
		{
			get { return m_Owner.Sorted; }
			set { m_Owner.Sorted= value; }
		}

		/// <summary>
		/// DisableTextEditor: the user can only pick an item.
		/// </summary>
		public TextEditStyles TextEditStyle
		{
			get { return m_Owner.DropDownStyle == ComboBoxStyle.DropDownList ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard; }
			set { m_Owner.DropDownStyle= (value == TextEditStyles.DisableTextEditor) ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}
	}

	public class RepositoryItemCheckedComboBoxEdit : RepositoryItem
	{
		internal RepositoryItemCheckedComboBoxEdit(Control owner) : base(owner)
		{
		}

		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

		public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

		/// <summary>
		/// Only stored: ShowPopup never adds a select-all entry, unlike DevExpress, which lists one
		/// at the top when this is true.
		/// </summary>
		public bool SelectAllItemVisible { get; set; } = true;
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		private readonly Control m_Owner;

		internal RepositoryItemCheckEdit(Control owner) : base(owner)
		{
			m_Owner= owner;
		}

		/// <summary>
		/// The text shown beside the box.
		/// </summary>
		public string Caption
		{
			get { return m_Owner.Text; }
			set { m_Owner.Text= value; }
		}
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		internal RepositoryItemRadioGroup(Control owner) : base(owner)
		{
		}

		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		internal RepositoryItemPictureEdit(Control owner) : base(owner)
		{
		}

		/// <summary>
		/// Only stored, so the picture box's focus behaviour is unchanged; in DevExpress, false
		/// keeps the editor from taking focus.
		/// </summary>
		public bool AllowFocused { get; set; } = true;
	}

	#endregion

	#region Editors

	/// <summary>
	/// A text box; EditValue is its Text.
	/// </summary>
	public class TextEdit : TextBox
	{
		public TextEdit()
		{
			Properties= new RepositoryItemTextEdit(this);
		}

		public RepositoryItemTextEdit Properties { get; }

		public object EditValue
		{
			get { return Text; }
			set { Text= Convert.ToString(value); }
		}

		public event EventHandler EditValueChanged;

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			EditValueChanged?.Invoke(this, e);
		}
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit()
		{
			Multiline= true;
			AcceptsReturn= true;
			ScrollBars= ScrollBars.Vertical;
		}
	}

	/// <summary>
	/// A combo box; EditValue is the selected item, or the text when none is selected.
	/// </summary>
	public class ComboBoxEdit : ComboBox
	{
		public ComboBoxEdit()
		{
			Properties= new RepositoryItemComboBox(this);
		}

		public RepositoryItemComboBox Properties { get; }

		public object EditValue
		{
			get { return (SelectedIndex >= 0) ? SelectedItem : Text; }
			set
			{
				if (value != null && Items.IndexOf(value) >= 0)
					SelectedItem= value;
				else if (DropDownStyle == ComboBoxStyle.DropDownList)
					SelectedIndex= -1;
				else
					Text= Convert.ToString(value);
			}
		}
	}

	/// <summary>
	/// A read-only text box listing the checked items; a click (or F4, Alt+Down) drops down the
	/// items, each with a check mark the user toggles.
	/// </summary>
	public class CheckedComboBoxEdit : TextBox
	{
		private ContextMenuStrip m_DropDown;

		public CheckedComboBoxEdit()
		{
			ReadOnly= true;
			BackColor= SystemColors.Window;
			Properties= new RepositoryItemCheckedComboBoxEdit(this);
			Properties.Items.Changed= () => Text= (string)EditValue;
		}

		public RepositoryItemCheckedComboBoxEdit Properties { get; }

		/// <summary>
		/// The checked items' texts separated by ", "; setting it checks the items it names.
		/// </summary>
		public object EditValue
		{
			get
			{
				List<string> names= new List<string>();
				foreach (CheckedListBoxItem item in Properties.Items)
					if (item.CheckState == CheckState.Checked)
						names.Add(item.ToString());
				return string.Join(", ", names);
			}
			set
			{
				List<string> names= new List<string>(Convert.ToString(value).Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries));
				foreach (CheckedListBoxItem item in Properties.Items)
					item.Checked= names.Contains(item.ToString());
			}
		}

		public void ShowPopup()
		{
			m_DropDown?.Dispose();
			m_DropDown= new ContextMenuStrip();
			foreach (CheckedListBoxItem item in Properties.Items)
			{
				CheckedListBoxItem listItem= item;
				ToolStripMenuItem menuItem= new ToolStripMenuItem(item.ToString()) { CheckOnClick= true, Checked= item.Checked };
				menuItem.CheckedChanged += (sender, e) => listItem.Checked= menuItem.Checked;
				m_DropDown.Items.Add(menuItem);
			}
			// Stays open while the user ticks items.
			m_DropDown.Closing += (sender, e) => e.Cancel= (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked);
			m_DropDown.Show(this, new Point(0, Height));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
				ShowPopup();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
				ShowPopup();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_DropDown?.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A check box; Properties.Caption is its Text, EditValue its Checked state.
	/// </summary>
	public class CheckEdit : CheckBox
	{
		public CheckEdit()
		{
			Properties= new RepositoryItemCheckEdit(this);
		}

		public RepositoryItemCheckEdit Properties { get; }

		public object EditValue
		{
			get { return Checked; }
			set { Checked= (value is bool) && (bool)value; }
		}
	}

	/// <summary>
	/// One radio button per item of Properties.Items, stacked top to bottom.
	/// </summary>
	public class RadioGroup : Panel
	{
		private int m_SelectedIndex= -1;

		public RadioGroup()
		{
			Properties= new RepositoryItemRadioGroup(this);
			Properties.Items.Changed= CreateButtons;
		}

		public RepositoryItemRadioGroup Properties { get; }

		public event EventHandler SelectedIndexChanged;

		/// <summary>
		/// -1 when no item is selected.
		/// </summary>
		public int SelectedIndex
		{
			get { return m_SelectedIndex; }
			set
			{
				if (value == m_SelectedIndex)
					return;
				m_SelectedIndex= value;
				for (int i= 0; i < Controls.Count; i++)
					((RadioButton)Controls[i]).Checked= (i == value);
				SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		private void CreateButtons()
		{
			while (Controls.Count > 0)
				Controls[0].Dispose();
			for (int i= 0; i < Properties.Items.Count; i++)
			{
				RadioButton button= new RadioButton { Text= Properties.Items[i].Description, Tag= i, Checked= (i == m_SelectedIndex) };
				button.CheckedChanged += (sender, e) => { if (button.Checked) SelectedIndex= (int)button.Tag; };
				Controls.Add(button);
			}
			PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (Controls.Count == 0)
				return;
			int height= ClientSize.Height / Controls.Count;
			for (int i= 0; i < Controls.Count; i++)
				Controls[i].SetBounds(2, i * height, ClientSize.Width - 4, height);
		}
	}

	public enum LabelAutoSizeMode
	{
		Default,
		None,
		Horizontal,
		Vertical
	}

	/// <summary>
	/// A label that sizes itself to its text unless AutoSizeMode says otherwise.
	/// </summary>
	public class LabelControl : Label
	{
		private LabelAutoSizeMode m_AutoSizeMode;

		public LabelControl()
		{
			AutoSize= true;
		}

		public LabelAutoSizeMode AutoSizeMode
		{
			get { return m_AutoSizeMode; }
			set { m_AutoSizeMode= value; AutoSize= (value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal); }
		}
	}

	public class SimpleButton : Button
	{
	}

	/// <summary>
	/// A group box; Text is the caption. With ShowCaption false, Text reads "" (the box draws
	/// whatever Text gives).
	/// </summary>
	public class GroupControl : GroupBox, ISupportInitialize
	{
		private bool m_ShowCaption= true;

		public override string Text
		{
			get { return m_ShowCaption ? base.Text : ""; }
			set { base.Text= value; }
		}

		public bool ShowCaption
		{
			get { return m_ShowCaption; }
			set { m_ShowCaption= value; Invalidate(); }
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		private BorderStyles m_BorderStyle;

		public PanelControl()
		{
			base.BorderStyle= System.Windows.Forms.BorderStyle.FixedSingle;
		}

		public new BorderStyles BorderStyle
		{
			get { return m_BorderStyle; }
			set { m_BorderStyle= value; base.BorderStyle= (value == BorderStyles.NoBorder) ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	/// <summary>
	/// A picture box showing EditValue (an Image); with a SuperTip and a ToolTipController it
	/// shows the tip when the mouse rests on it.
	/// </summary>
	public class PictureEdit : PictureBox
	{
		public PictureEdit()
		{
			SizeMode= PictureBoxSizeMode.Zoom;
			Properties= new RepositoryItemPictureEdit(this);
		}

		public RepositoryItemPictureEdit Properties { get; }

		public object EditValue
		{
			get { return Image; }
			set { Image= value as Image; }
		}

		public SuperToolTip SuperTip { get; set; }

		public ToolTipController ToolTipController { get; set; }

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			if (SuperTip != null && ToolTipController != null)
				ToolTipController.ShowHint(SuperTip.ToString(), Cursor.Position);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			ToolTipController?.HideHint();
		}
	}

	#endregion
}
