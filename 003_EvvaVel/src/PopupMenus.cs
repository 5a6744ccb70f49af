/*
 * Builds, shows and disposes one shared pop-up menu for chart controls, and maps a chart control
 * to the HObject handle of its ProEssentials special items. All state lives in static fields, so
 * every caller works on the same menu, click handler and sender slot; the Instance singleton
 * carries none of it. A caller sets MenuItemClickHandler first, then calls Create with the chart
 * and the item texts, then Show at a point, and finally Dispose. Each Create replaces the earlier
 * menu, and each menu item keeps its own sender and handler for when it is clicked.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Gigasoft.ProEssentials;
using MenuControls;
using System.Diagnostics;

namespace EvvaVel
{
	/// <summary>
	/// Has the same signature as EventHandler, so AssociateHandlerWithItem_I can wrap its Invoke
	/// method in an EventHandler for each menu item's Click event.
	/// </summary>
	public delegate void MyDelegator_PopupMenuItemClick(object sender, EventArgs evArgs);

	public class PopupMenus
	{
		/// <summary>
		/// Runs once, when Instance first creates the object, and sets the shared static sender and
		/// menu fields back to null at that point.
		/// </summary>
		private PopupMenus()
		{
			m_oPopupSenderObject = null;
			m_PopupMenu = null;
		}	
			
		/// <summary>
		/// Datamembers
		/// </summary>
		private static volatile PopupMenus _Instance;
		/// <summary>
		/// Lock object for the double-checked creation in Instance.
		/// </summary>
		private static object syncRoot = new Object();

		/// <summary>
		/// Only read and written through PopupSenderObject. Create takes its sender as a parameter
		/// instead of using this field.
		/// </summary>
		private static object m_oPopupSenderObject = null;
		/// <summary>
		/// Create needs this to be set. Each item binds to the delegate that is current when the
		/// item is made, so a later change only affects menus created after it.
		/// </summary>
		private static MyDelegator_PopupMenuItemClick m_itemclick_handler = null;
		/// <summary>
		/// The one live menu. Create replaces it, Show uses it and Dispose releases it.
		/// </summary>
		private static FlatPopupMenu m_PopupMenu = null;

		public static object PopupSenderObject
		{
			get
			{
				return m_oPopupSenderObject;
			}
			set
			{
				m_oPopupSenderObject = value;
			}
		}

		public static MyDelegator_PopupMenuItemClick MenuItemClickHandler
		{
			get
			{
				return m_itemclick_handler;
			}
			set
			{
				m_itemclick_handler = value;
			}
		}

		/// <summary>
		/// Singleton managemnt
		/// </summary>
		public static PopupMenus Instance
		{
			get 
			{
			  // The outer check skips the lock once the object exists. The inner check stops two
			  // threads that both passed the outer check from each creating one. _Instance is
			  // volatile so the write is seen across threads.
			  if (_Instance == null) 
			  {
				 lock (syncRoot) 
				 {
				   	if (_Instance == null) 
					   _Instance = new PopupMenus();
				 }
			  }

			  return _Instance;
			}
		}

		/// <summary>
		/// Functions
		/// </summary>
		public  static int GetPeObject(object sender)
		{			
			// Stays -1 only when the default case is taken and the assertion returns.
			int hObject = -1;

			// FullName includes the namespace, so case labels must match it exactly. Labels
			// without a namespace, such as "BasicBars", match only types declared outside any
			// namespace. A null sender throws here.
			string strSenderClass = sender.GetType().FullName;

			switch (strSenderClass)
			{
				// Each case casts the sender to the ProEssentials class named in it. The cast
				// throws InvalidCastException if the sender is neither that class nor derived from
				// it. If PeSpecial is not SpecialItems, the as-cast yields null and reading
				// HObject throws.
				case "Gigasoft.ProEssentials.Pe3do":
					hObject = (((Gigasoft.ProEssentials.Pe3do)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "Gigasoft.ProEssentials.Pego":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "Gigasoft.ProEssentials.Pepco":
					hObject = (((Gigasoft.ProEssentials.Pepco)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "Gigasoft.ProEssentials.Pepso":
					hObject = (((Gigasoft.ProEssentials.Pepso)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "Gigasoft.ProEssentials.Pesgo":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;

				// Application chart types are cast to the ProEssentials control class they are
				// mapped to here. Adding a new chart type means adding a case with the matching
				// base class.
				case "ChartsNAN.BasicAPTimecourse":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.BasicChannelHeatmap":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.BasicChannelTimecourse":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.BasicHeatmap":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.BasicTopographicChannels":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.BasicTopographicSpectrum":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.BasicTraces":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.MonitoredFrequencies":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Scanner_BssidTimecourses":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Scanner_BssidParabolas":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Scanner_ChannelHeatmap":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Scanner_ChannelTimecourse":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Sleuth_BestChannelHeatmap2":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Sleuth_ChannelTimecourse2":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Sleuth_CollectiveRfSingleTimecourse2":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Sleuth_SpectrumHeatmap2":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Sleuth_TopographicChannels2":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Sleuth_TopographicSpectrum2":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "BasicDifferentialSpectrum":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "BasicFullSpectrum":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "BasicBars":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "BasicChannelSpectrogram":
					hObject = (((Gigasoft.ProEssentials.Pe3do)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "BasicDifferentialBars":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "BasicHighLoClose":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "BasicPieChart":
					hObject = (((Gigasoft.ProEssentials.Pepco)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "BasicStackedBars":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;			
				case "ChartsNAN.Playback_BssidTimecourses":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Playback_ChannelHeatmap":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Playback_ChannelTimecourse":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Playback_FullSpectrum2":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Playback_SpectrumHeatmap2":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Scanner_ChannelSpectrogram":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Scanner_ChannelUsage":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Scanner_DifferentialBssids":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Sleuth_ChannelSpectrogram2":
					hObject = (((Gigasoft.ProEssentials.Pe3do)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Sleuth_DifferentialChannels2":
					hObject = (((Gigasoft.ProEssentials.Pego)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Sleuth_DifferentialSpectrum2":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Sleuth_FullSpectrum2":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Sleuth_Piechart2":
					hObject = (((Gigasoft.ProEssentials.Pepco)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;
				case "ChartsNAN.Sleuth_SelectSpectrum2":
					hObject = (((Gigasoft.ProEssentials.Pesgo)sender).PeSpecial as Gigasoft.ProEssentials.SpecialItems).HObject;
					break;					
				default:
					// Reports a sender type that is not listed, then falls through and returns -1.
					Trace.Assert(false);
					break;
			} // switch

			return hObject;
		}
		
		/// <summary>
		/// Static, so it frees the shared menu for all callers. Afterwards Show returns false until
		/// Create is called again.
		/// </summary>
		public static void Dispose()
		{
			if (m_PopupMenu != null)
			{
				m_PopupMenu.Dispose();
				m_PopupMenu = null;
			}
		}

		/// <summary>
		/// Returns false without showing anything when no menu has been created or it has been
		/// disposed. The point is used both as the menu's Location and for TrackPopupMenu.
		/// </summary>
		public static bool Show(Control parent, int x, int y)
		{
			if (m_PopupMenu != null)
			{
				m_PopupMenu.Location = new Point(x, y);
				m_PopupMenu.TrackPopupMenu(parent, x, y);

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Returns false only when no click handler is set. Otherwise it always builds a fresh menu
		/// and returns true, even for an empty list.
		/// </summary>
		public static bool Create(object sender, ArrayList astrMenuItems)
		{
			// Returns before touching the current menu, so a menu from an earlier Create stays
			// usable.
			if (MenuItemClickHandler == null)
			{
				Trace.Assert(false);
				return false;
			}

			// Frees the previous menu first, so only one menu exists at a time.
			if (m_PopupMenu != null)
			{
				m_PopupMenu.Dispose();
				m_PopupMenu = null;
			}

			// create the drop panel menu
			m_PopupMenu = new FlatPopupMenu();
			m_PopupMenu.BackGradientColor = new GradientColor(Color.FromArgb(73, 88, 108), Color.FromArgb(180, 195, 215), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			m_PopupMenu.BorderColor = Color.FromArgb(126, 167, 224);
			m_PopupMenu.TextColor = Color.Black;
			m_PopupMenu.HoverBackGradientColor = new GradientColor(Color.FromArgb(147, 176, 216));
			m_PopupMenu.HoverTextColor = Color.White;
			m_PopupMenu.HoverBorderColor = Color.Red;
			m_PopupMenu.EnableBorderDrawing = false;
			m_PopupMenu.EnableHoverBackDrawing = false;

			// Counts every entry, separators included. Only entry 0 is checked, so for
			// ["separator", "A", "B"] A sits at index 1 and no item is checked.
			int nIndex = 0;
			// Every element must be a string. Any other type throws InvalidCastException, and a
			// null element throws at Equals.
			foreach (string strItem in astrMenuItems)
			{
				// Any casing of "separator" becomes a separator, so no item can carry that text.
				if (strItem.Equals("separator", StringComparison.OrdinalIgnoreCase))
				{
					m_PopupMenu.MenuItems.AddSeparator();
				}
				else
				{
					FlatMenuItem menuItem = new FlatMenuItem();
					// Stores the chart on the item so the click handler can find out which chart
					// the menu belongs to.
					menuItem.Sender = sender;
					menuItem.Text = strItem;
					if (nIndex == 0)
						menuItem.Checked = true;

					// Wires the click before the item is added, so the item is live as soon as it
					// appears.
					AssociateHandlerWithItem_I(menuItem);
					m_PopupMenu.MenuItems.Add(menuItem);					
				}

				nIndex++;
			}

			return true;
		}

		/// <summary>
		/// Checks the handler again for calls from anywhere other than Create. With a null handler
		/// the item is added without a click handler.
		/// </summary>
		private static void AssociateHandlerWithItem_I(FlatMenuItem menuItem)
		{
			// User click handler
			if (MenuItemClickHandler != null)
				menuItem.Click += new EventHandler(MenuItemClickHandler.Invoke);
		}

	}
}
