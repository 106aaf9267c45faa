// Stand-in for the DevExpress controls (namespace DevExpress.XtraBars), written on
// System.Windows.Forms: a bar manager, its items, and popup menus shown as a ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	#region Events

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link)
		{
			Item= item;
			Link= link;
		}

		public BarItem Item { get; }
		public BarItemLink Link { get; }
	}

	public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);

	/// <summary>
	/// Link is null when the mouse leaves the highlighted item.
	/// </summary>
	public class HighlightedLinkChangedEventArgs : EventArgs
	{
		public HighlightedLinkChangedEventArgs(BarItemLink link)
		{
			Link= link;
		}

		public BarItemLink Link { get; }
	}

	#endregion

	#region Items and links

	public class BarItem : Component
	{
		public string Caption { get; set; }
		public string Hint { get; set; }
		public object Tag { get; set; }
		public int Id { get; set; }
		public string Name { get; set; }
		public bool Enabled { get; set; } = true;
		public BarManager Manager { get; set; }

		public event ItemClickEventHandler ItemClick;

		internal readonly List<BarItemLink> m_Links= new List<BarItemLink>();

		/// <summary>
		/// Clicks the item as the user would in its first menu (the link belongs to no menu when
		/// the item is in none).
		/// </summary>
		public void PerformClick()
		{
			OnClick((m_Links.Count > 0) ? m_Links[0] : null);
		}

		internal void OnClick(BarItemLink link)
		{
			if (!Enabled)
				return;
			ItemClickEventArgs e= new ItemClickEventArgs(this, link ?? new BarItemLink(this, null));
			ItemClick?.Invoke(this, e);
			(Manager ?? e.Link.Menu?.Manager)?.OnItemClick(e);
		}
	}

	public class BarButtonItem : BarItem
	{
	}

	/// <summary>
	/// An item's place in a popup menu.
	/// </summary>
	public class BarItemLink
	{
		internal BarItemLink(BarItem item, PopupMenu menu)
		{
			Item= item;
			Menu= menu;
		}

		public BarItem Item { get; }

		internal PopupMenu Menu { get; }
	}

	public class BarItemLinkCollection : Collection<BarItemLink>
	{
		protected override void InsertItem(int index, BarItemLink link)
		{
			base.InsertItem(index, link);
			link.Item.m_Links.Add(link);
		}

		protected override void SetItem(int index, BarItemLink link)
		{
			this[index].Item.m_Links.Remove(this[index]);
			base.SetItem(index, link);
			link.Item.m_Links.Add(link);
		}

		protected override void RemoveItem(int index)
		{
			this[index].Item.m_Links.Remove(this[index]);
			base.RemoveItem(index);
		}

		protected override void ClearItems()
		{
			foreach (BarItemLink link in this)
				link.Item.m_Links.Remove(link);
			base.ClearItems();
		}
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item)
		{
			Item= item;
		}

		public BarItem Item { get; }
	}

	/// <summary>
	/// Each added entry puts its item in the menu.
	/// </summary>
	public class LinksPersistInfo : Collection<LinkPersistInfo>
	{
		private readonly PopupMenu m_Menu;

		internal LinksPersistInfo(PopupMenu menu)
		{
			m_Menu= menu;
		}

		public void AddRange(IEnumerable<LinkPersistInfo> infos)
		{
			foreach (LinkPersistInfo info in infos)
				Add(info);
		}

		protected override void InsertItem(int index, LinkPersistInfo item)
		{
			base.InsertItem(index, item);
			m_Menu.AddItem(item.Item);
		}
	}

	#endregion

	#region Manager and menus

	/// <summary>
	/// Holds the items; raises ItemClick for every item clicked and HighlightedLinkChanged when
	/// the mouse moves onto or off a menu item.
	/// </summary>
	public class BarManager : Component, ISupportInitialize
	{
		public BarManager()
		{
			Items= new BarItems(this);
		}

		public BarManager(IContainer container) : this()
		{
			container.Add(this);
		}

		public Collection<BarDockControl> DockControls { get; } = new Collection<BarDockControl>();
		public Control Form { get; set; }
		public BarItems Items { get; }
		public int MaxItemId { get; set; }
		public ToolTipController ToolTipController { get; set; }

		public event ItemClickEventHandler ItemClick;
		public event HighlightedLinkChangedEventHandler HighlightedLinkChanged;

		/// <summary>
		/// Links exist as soon as items are added to a menu: nothing left to do.
		/// </summary>
		public void ForceLinkCreate()
		{
		}

		internal void OnItemClick(ItemClickEventArgs e)
		{
			ItemClick?.Invoke(this, e);
		}

		internal void OnHighlightedLinkChanged(BarItemLink link)
		{
			HighlightedLinkChanged?.Invoke(this, new HighlightedLinkChangedEventArgs(link));
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public class BarItems : Collection<BarItem>
	{
		private readonly BarManager m_Manager;

		internal BarItems(BarManager manager)
		{
			m_Manager= manager;
		}

		public void AddRange(IEnumerable<BarItem> items)
		{
			foreach (BarItem item in items)
				Add(item);
		}

		protected override void InsertItem(int index, BarItem item)
		{
			base.InsertItem(index, item);
			item.Manager= m_Manager;
		}
	}

	/// <summary>
	/// The space a manager's bars would take on the form; empty here.
	/// </summary>
	public class BarDockControl : Control
	{
		public BarManager Manager { get; set; }
	}

	/// <summary>
	/// ShowPopup shows the items' captions in a context menu; a click on one raises ItemClick.
	/// </summary>
	public class PopupMenu : Component, ISupportInitialize
	{
		private ContextMenuStrip m_Menu;

		public PopupMenu()
		{
			LinksPersistInfo= new LinksPersistInfo(this);
		}

		public PopupMenu(IContainer container) : this()
		{
			container.Add(this);
		}

		public BarManager Manager { get; set; }
		public string Name { get; set; }
		public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
		public LinksPersistInfo LinksPersistInfo { get; }

		/// <summary>
		/// Raised before the menu shows; Cancel keeps it hidden.
		/// </summary>
		public event CancelEventHandler BeforePopup;

		public BarItemLink AddItem(BarItem item)
		{
			BarItemLink link= new BarItemLink(item, this);
			ItemLinks.Add(link);
			return link;
		}

		public void ShowPopup(Point screenPoint)
		{
			CancelEventArgs e= new CancelEventArgs();
			BeforePopup?.Invoke(this, e);
			if (e.Cancel)
				return;

			m_Menu?.Dispose();
			m_Menu= new ContextMenuStrip();
			foreach (BarItemLink link in ItemLinks)
			{
				BarItemLink menuLink= link;
				ToolStripMenuItem menuItem= new ToolStripMenuItem(link.Item.Caption) { Enabled= link.Item.Enabled };
				menuItem.Click += (sender, args) => menuLink.Item.OnClick(menuLink);
				menuItem.MouseEnter += (sender, args) => Manager?.OnHighlightedLinkChanged(menuLink);
				menuItem.MouseLeave += (sender, args) => Manager?.OnHighlightedLinkChanged(null);
				m_Menu.Items.Add(menuItem);
			}
			m_Menu.Show(screenPoint);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_Menu?.Dispose();
			base.Dispose(disposing);
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	#endregion
}
