// Stand-in for the DevExpress controls (namespace DevExpress.XtraEditors.Controls), written on
// System.Windows.Forms: the editors' item types, item collections and style enums.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines
	{
		Combo,
		Ellipsis
	}

	/// <summary>
	/// Only Standard and DisableTextEditor exist in this stub, while DevExpress also has
	/// HideTextEditor, which hides the text box and leaves only the buttons.
	/// </summary>
	public enum TextEditStyles
	{
		Standard,
		DisableTextEditor
	}

	/// <summary>
	/// This stub has just three styles, while DevExpress also offers Flat, HotFlat, UltraFlat,
	/// Style3D and Office2003.
	/// </summary>
	public enum BorderStyles
	{
		Default,
		NoBorder,
		Simple
	}

	public class EditorButton
	{
		public EditorButton(ButtonPredefines kind)
		{
			Kind= kind;
		}

		public ButtonPredefines Kind { get; set; }
	}

	/// <summary>
	/// A list that tells its editor when it changes.
	/// </summary>
	public class EditorItemCollection<T> : Collection<T>
	{
		internal Action Changed;

		public void AddRange(IEnumerable<T> items)
		{
			foreach (T item in items)
				Add(item);
		}

		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
		protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
	}

	public class EditorButtonCollection : EditorItemCollection<EditorButton>
	{
	}

	public class RadioGroupItem
	{
		public RadioGroupItem(object value, string description)
		{
			Value= value;
			Description= description;
		}

		public object Value { get; set; }
		public string Description { get; set; }

		public override string ToString()
		{
			return Description;
		}
	}

	public class RadioGroupItemCollection : EditorItemCollection<RadioGroupItem>
	{
	}

	public class CheckedListBoxItem
	{
		private CheckState m_CheckState;
		internal Action Changed;

		public CheckedListBoxItem(object value)
		{
			Value= value;
		}

		public object Value { get; set; }
		public string Description { get; set; }

		public CheckState CheckState
		{
			get { return m_CheckState; }
			set { m_CheckState= value; Changed?.Invoke(); }
		}

		public bool Checked
		{
			get { return CheckState == CheckState.Checked; }
			set { CheckState= value ? CheckState.Checked : CheckState.Unchecked; }
		}

		public override string ToString()
		{
			return Description ?? Convert.ToString(Value);
		}
	}

	public class CheckedListBoxItemCollection : EditorItemCollection<CheckedListBoxItem>
	{
		protected override void InsertItem(int index, CheckedListBoxItem item)
		{
			item.Changed= () => Changed?.Invoke();
			base.InsertItem(index, item);
		}

		protected override void SetItem(int index, CheckedListBoxItem item)
		{
			item.Changed= () => Changed?.Invoke();
			base.SetItem(index, item);
		}
	}

	/// <summary>
	/// The items of a ComboBoxEdit: the list the drop-down shows.
	/// </summary>
	public class ComboBoxItemCollection : IEnumerable
	{
		private readonly ComboBox.ObjectCollection m_Items;

		internal ComboBoxItemCollection(ComboBox.ObjectCollection items)
		{
			m_Items= items;
		}

		public int Count { get { return m_Items.Count; } }

		public object this[int index]
		{
			get { return m_Items[index]; }
			set { m_Items[index]= value; }
		}

		public int Add(object item)
		{
			return m_Items.Add(item);
		}

		public void AddRange(IEnumerable items)
		{
			foreach (object item in items)
				m_Items.Add(item);
		}

		public void Clear()
		{
			m_Items.Clear();
		}

		public int IndexOf(object item)
		{
			return m_Items.IndexOf(item);
		}

		public IEnumerator GetEnumerator()
		{
			return m_Items.GetEnumerator();
		}
	}
}
