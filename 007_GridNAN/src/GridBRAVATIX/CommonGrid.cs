/*
 * A Windows Forms user control that shows one of ten designer-built tables in a single Krypton
 * data grid. A subclass picks the table by calling ConstructorHelper_I with a grid kind. That call
 * stores the chosen table and the grid in OurDataTable and OurDataView, binds the grid, and then
 * runs InitViewAndTable_I, which empties the table, fixes layout and styling, wires grid events
 * and clears the callbacks. Each event handler can record the clicked row and then passes the
 * event on to an optional callback delegate, so an owner can react without subclassing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace GridNAN
{
	/// <summary>
	/// Base control for the grids. It holds the ten-table DataSet, the grid, the chosen table and
	/// the callbacks that event handlers forward to.
	/// </summary>
	public class CommonGrid : UserControl
	{
		#region Variables
		/// <summary>
		/// Set by ConstructorHelper_I. It decides which designer table is bound.
		/// </summary>
		protected TypesOfNANGrids m_GridType;
		
		/// <summary>
		/// The per-kind DataSet fields are only stored and returned by their properties. Binding
		/// uses dataSet1 instead.
		/// </summary>
		protected DataSet s_dsBluetooth;
		protected DataSet s_dsNetSurveyor24X;

		protected DataSet s_dsSurvey;
		protected DataSet s_dsSurveyPlayback;

		protected DataSet s_dsEagle;
		protected DataSet s_dsEaglePlayback;

		protected DataSet s_dsGauge;
		protected DataSet s_dsGaugePlayback;

		// Callbacks
		protected GridDelegate_ColumnHeaderMouseClick s_delColumnHeaderMouseClick;
		protected GridDelegate_CellClick s_delCellClick;
		protected GridDelegate_CellFormatting s_delCellFormatting;
		protected GridDelegate_RowHeaderMouseClick s_delRowHeaderMouseClick;
		protected GridDelegate_ColumnSortModeChanged s_delColumnSortModeChanged;
		protected GridDelegate_CellValueChanged s_delCellValueChanged;
		protected GridDelegate_CellContentClick s_delCellContentClick;
		protected GridDelegate_CellMouseUp s_delCellMouseUp;

		/// <summary>
		/// Null until ConstructorHelper_I runs. ClearTable and the click handlers dereference it,
		/// so calling them earlier throws NullReferenceException.
		/// </summary>
		protected DataTable s_DataTable;
		/// <summary>
		/// After ConstructorHelper_I this is kryptonDataGridView1 for every grid kind.
		/// </summary>
		protected KryptonDataGridView s_DataView;
		#endregion

		/// <summary>
		/// Setting this only stores the value. It does not rebind the grid or change OurDataTable;
		/// only ConstructorHelper_I does that.
		/// </summary>
		public TypesOfNANGrids OurGridType
		{
			get { return m_GridType; }
			set { m_GridType = value; }
		}

		#region DataSet Members
		/// <summary>
		/// Plain storage. Nothing in this control reads these DataSets when binding or clearing.
		/// </summary>
		public DataSet DataSet_Bluetooth
		{
			get { return s_dsBluetooth; }
			set { s_dsBluetooth = value; }
		}
		public DataSet DataSet_NetSurveyor24X
		{
			get { return s_dsNetSurveyor24X; }
			set { s_dsNetSurveyor24X = value; }
		}

		public DataSet DataSet_Survey
		{
			get { return s_dsSurvey; }
			set { s_dsSurvey = value; }
		}
		public DataSet DataSet_SurveyPlayback
		{
			get { return s_dsSurveyPlayback; }
			set { s_dsSurveyPlayback = value; }
		}

		public DataSet DataSet_Eagle
		{
			get { return s_dsEagle; }
			set { s_dsEagle = value; }
		}
		public DataSet DataSet_EaglePlayback
		{
			get { return s_dsEaglePlayback; }
			set { s_dsEaglePlayback = value; }
		}

		public DataSet DataSet_Gauge
		{
			get { return s_dsGauge; }
			set { s_dsGauge = value; }
		}
		public DataSet DataSet_GaugePlayback
		{
			get { return s_dsGaugePlayback; }
			set { s_dsGaugePlayback = value; }
		}
		#endregion

		#region CallBacks
		public GridDelegate_ColumnHeaderMouseClick Callback_ColumnHeaderMouseClick
		{
			get { return s_delColumnHeaderMouseClick; }
			set { s_delColumnHeaderMouseClick = value; }
		}
		public GridDelegate_CellClick Callback_CellClick
		{
			get { return s_delCellClick; }
			set { s_delCellClick = value; }
		}
		public GridDelegate_CellFormatting Callback_CellFormatting
		{
			get { return s_delCellFormatting; }
			set { s_delCellFormatting = value; }
		}
		public GridDelegate_RowHeaderMouseClick Callback_RowHeaderMouseClick
		{
			get { return s_delRowHeaderMouseClick; }
			set { s_delRowHeaderMouseClick = value; }
		}
		public GridDelegate_ColumnSortModeChanged Callback_ColumnSortModeChanged
		{
			get { return s_delColumnSortModeChanged; }
			set { s_delColumnSortModeChanged = value; }
		}
		public GridDelegate_CellValueChanged Callback_CellValueChanged
		{
			get { return s_delCellValueChanged; }
			set { s_delCellValueChanged = value; }
		}
		public GridDelegate_CellContentClick Callback_CellContentClick
		{
			get { return s_delCellContentClick; }
			set { s_delCellContentClick = value; }
		}
		public GridDelegate_CellMouseUp Callback_CellMouseUp
		{
			get { return s_delCellMouseUp; }
			set { s_delCellMouseUp = value; }
		}
		#endregion
		
		/// <summary>
		/// -1 means no row has been clicked yet. Clicking a column header cell also gives RowIndex
		/// -1. ClearTable does not reset it, so after clearing it can name a row that no longer
		/// exists.
		/// </summary>
		protected int m_iWhichRowWasSelected = -1;
		public int WhichRowWasSelected
		{
			get { return m_iWhichRowWasSelected; }
			set { 
				m_iWhichRowWasSelected = value; 
			}
		}

		/// <summary>
		/// Assigning a different table here does not change the grid's DataSource. The grid stays
		/// bound to the table chosen in ConstructorHelper_I.
		/// </summary>
		public DataTable OurDataTable
		{
			get { return s_DataTable; }
			set { s_DataTable = value; }
		}
		
		/// <summary>
		/// Replacing the view here redirects ClearTable and the handlers but does not move the
		/// event subscriptions already made.
		/// </summary>
		public KryptonDataGridView OurDataView
		{
			get { return s_DataView; }
			set { s_DataView = value; }
		}

		/// <summary>
		/// Builds only the designer components. The grid has no DataSource until a subclass calls
		/// ConstructorHelper_I.
		/// </summary>
		public CommonGrid()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Maps the grid kind to its designer table and binds the grid to it. For example,
		/// Eagle_Main selects dtEagle and binds dataSet1.Tables["dtEagle"], which is that same
		/// table. An unlisted kind trips the assert in debug builds and otherwise leaves the
		/// previous table and view in place, which are null on a first call.
		/// </summary>
		protected void ConstructorHelper_I(TypesOfNANGrids eWhichGridType)
		{
			OurGridType = eWhichGridType;
			switch (OurGridType)
			{
				case TypesOfNANGrids.Bluetooth:
					OurDataTable = this.dtBluetooth;
					OurDataView = this.kryptonDataGridView1;
					// The lookup by name works because InitializeComponent gives each table a
					// TableName equal to its field name.
					this.kryptonDataGridView1.DataSource = this.dataSet1.Tables["dtBluetooth"];
					break;

				case TypesOfNANGrids.NetSurveyor24X:
					OurDataTable = this.dtNetSurveyor24X;
					OurDataView = this.kryptonDataGridView1;
					this.kryptonDataGridView1.DataSource = this.dataSet1.Tables["dtNetSurveyor24X"];
					break;

				case TypesOfNANGrids.Survey_Main:
					OurDataTable = this.dtSurvey;
					OurDataView = this.kryptonDataGridView1;
					this.kryptonDataGridView1.DataSource = this.dataSet1.Tables["dtSurvey"];
					break;

				case TypesOfNANGrids.Survey_Playback:
					OurDataTable = this.dtSurvey_Playback;
					OurDataView = this.kryptonDataGridView1;
					this.kryptonDataGridView1.DataSource = this.dataSet1.Tables["dtSurvey_Playback"];
					break;

				case TypesOfNANGrids.Eagle_Main:
					OurDataTable = this.dtEagle;
					OurDataView = this.kryptonDataGridView1;
					this.kryptonDataGridView1.DataSource = this.dataSet1.Tables["dtEagle"];
					break;

				case TypesOfNANGrids.Eagle_Playback:
					OurDataTable = this.dtEagle_Playback;
					OurDataView = this.kryptonDataGridView1;
					this.kryptonDataGridView1.DataSource = this.dataSet1.Tables["dtEagle_Playback"];
					break;

				case TypesOfNANGrids.Gauge_Main:
					OurDataTable = this.dtGauge;
					OurDataView = this.kryptonDataGridView1;
					this.kryptonDataGridView1.DataSource = this.dataSet1.Tables["dtGauge"];
					break;

				case TypesOfNANGrids.Gauge_Playback:
					OurDataTable = this.dtGauge_Playback;
					OurDataView = this.kryptonDataGridView1;
					this.kryptonDataGridView1.DataSource = this.dataSet1.Tables["dtGauge_Playback"];
					break;

				case TypesOfNANGrids.BestChannel:
					OurDataTable = this.dtBestChannel;
					OurDataView = this.kryptonDataGridView1;
					this.kryptonDataGridView1.DataSource = this.dataSet1.Tables["dtBestChannel"];
					break;

				case TypesOfNANGrids.NetStress:
					OurDataTable = this.dtNetStress;
					OurDataView = this.kryptonDataGridView1;
					this.kryptonDataGridView1.DataSource = this.dataSet1.Tables["dtNetStress"];
					break;

				default:
					Debug.Assert(false);
					break;
			}

			// Must come after the switch, because it reads OurDataView and OurDataTable, which the
			// switch has just set.
			InitViewAndTable_I();
		}

		/// <summary>
		/// Removes every row from the current table. The columns stay, and the bound grid empties
		/// through data binding. The local grid variable is not used.
		/// </summary>
		public void ClearTable()
		{
			KryptonDataGridView grid = OurDataView;
			DataTable table = OurDataTable;

			table.Rows.Clear();
		}

		/// <summary>
		/// Resets the chosen table and grid for display. Users cannot add, delete or resize rows.
		/// Columns fill the control's width and whole rows are selected. Grid events are routed to
		/// the virtual handlers.
		/// </summary>
		protected void InitViewAndTable_I()
		{
			KryptonDataGridView grid = OurDataView;
			DataTable table = OurDataTable;

			ClearTable();		// In case someone does reassign this table with bad data

			// Combined with MultiSelect = false from InitializeComponent, selection is limited to
			// one full row at a time.
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			grid.RowHeadersVisible = true;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			grid.GridStyles.Style = DataGridViewStyle.Mixed;
			grid.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundSheet;
			grid.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

			// These handlers are added without removing earlier ones, so each extra call to this
			// method adds another subscription. The forwarded callback then runs once per
			// subscription.
			grid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(kryptonDataGridView1_ColumnHeaderMouseClick);
			grid.CellFormatting += new DataGridViewCellFormattingEventHandler(kryptonDataGridView1_CellFormatting);
			grid.CellClick += new DataGridViewCellEventHandler(kryptonDataGridView1_CellClick);
			grid.RowHeaderMouseClick += new DataGridViewCellMouseEventHandler(kryptonDataGridView1_RowHeaderMouseClick);
			grid.ColumnSortModeChanged += new DataGridViewColumnEventHandler(kryptonDataGridView1_ColumnSortModeChanged);
			// InitializeComponent already subscribed CellMouseUp. Removing one subscription before
			// adding keeps exactly one.
			grid.CellMouseUp -= new DataGridViewCellMouseEventHandler(kryptonDataGridView1_CellMouseUp);
			grid.CellMouseUp += new DataGridViewCellMouseEventHandler(kryptonDataGridView1_CellMouseUp);

			// These are specialty grids, if someone wants to override them they can, but they also need
			// to Proxy our call up if they do not want to handle it!!!
			Callback_ColumnHeaderMouseClick = null;
			// Callbacks assigned before ConstructorHelper_I are wiped here, so owners must set
			// them afterwards. Callback_CellMouseUp is not reset.
			Callback_CellClick = null;
			Callback_CellFormatting = null;
			Callback_RowHeaderMouseClick = null;
			Callback_ColumnSortModeChanged = null;
			Callback_CellValueChanged = null;
			Callback_CellContentClick = null;
		}

		/// <summary>
		/// Virtual so a subclass can take over the click. Per the note above, an override that
		/// still wants the callback must call this base method.
		/// </summary>
		virtual public void kryptonDataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			KryptonDataGridView grid = OurDataView;
			DataTable table = OurDataTable;

			// debug
			int iCount1 = table.Rows.Count;
			
			grid.DisplayedRowCount(true);

			// Nothing happens beyond the base work when no callback is set.
			if (Callback_ColumnHeaderMouseClick != null)
			{
				Callback_ColumnHeaderMouseClick(sender, e);
			}
		}

		/// <summary>
		/// Stores the clicked row index before forwarding, so a callback can read
		/// WhichRowWasSelected already updated. The index is -1 for a header cell.
		/// </summary>
		virtual public void kryptonDataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			KryptonDataGridView grid = OurDataView;
			DataTable table = OurDataTable;

			WhichRowWasSelected = e.RowIndex;

			// debug
			int iCount1 = table.Rows.Count;

			if (Callback_CellClick != null)
			{
				Callback_CellClick(sender, e);
			}
		}

		/// <summary>
		/// The grid raises this event each time a cell value is formatted for display, so the
		/// callback runs many times per repaint and should be cheap.
		/// </summary>
		virtual public void kryptonDataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			KryptonDataGridView grid = OurDataView;

			if (Callback_CellFormatting != null)
			{
				Callback_CellFormatting(sender, e);
			}
		}

		/// <summary>
		/// Stores the row whose header was clicked, then forwards the event, in the same order as
		/// CellClick.
		/// </summary>
		virtual public void kryptonDataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			KryptonDataGridView grid = OurDataView;
			DataTable table = OurDataTable;

			WhichRowWasSelected = e.RowIndex;

			// debug
			int iCount1 = table.Rows.Count;

			if (Callback_RowHeaderMouseClick != null)
			{
				Callback_RowHeaderMouseClick(sender, e);
			}
		}

		/// <summary>
		/// Only forwards. The base class does no sort handling of its own.
		/// </summary>
		virtual public void kryptonDataGridView1_ColumnSortModeChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (Callback_ColumnSortModeChanged != null)
			{
				Callback_ColumnSortModeChanged(sender, e);
			}
		}

		/// <summary>
		/// Wired in InitializeComponent. It overwrites the grid's Tag with the local time of the
		/// latest scroll, replacing any earlier Tag value.
		/// </summary>
		protected void kryptonDataGridView1_Scroll(object sender, ScrollEventArgs e)
		{
			KryptonDataGridView grid = OurDataView;
			DataTable table = OurDataTable;

			OurDataView.Tag = DateTime.Now;
		}

		/// <summary>
		/// Not virtual and wired only in InitializeComponent. Subclasses can react only through
		/// Callback_CellValueChanged.
		/// </summary>
		protected void kryptonDataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (Callback_CellValueChanged != null)
			{
				Callback_CellValueChanged(sender, e);
			}
		}

		/// <summary>
		/// Like CellValueChanged: reachable only through Callback_CellContentClick, not through an
		/// override.
		/// </summary>
		protected void kryptonDataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (Callback_CellContentClick != null)
			{
				Callback_CellContentClick(sender, e);
			}
		}

		/// <summary>
		/// The base does nothing. Any mouse-up behaviour comes only from an override.
		/// </summary>
		virtual public void kryptonDataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
		}

		#region Windows Forms Designer
		/// <summary>
		/// InitializeComponent never assigns this, so Dispose ends up calling only base.Dispose.
		/// </summary>
		private IContainer components = null;

		// Override dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// Best Practices
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the ten tables inside dataSet1, each inside BeginInit and EndInit, and docks the
		/// single grid to fill the control. The "Visible" bool columns of the survey and Bluetooth
		/// tables are writable, as are the NetSurveyor24X columns and some Survey_Playback and
		/// Bluetooth data columns. Every other column is ReadOnly.
		/// </summary>
		private void InitializeComponent()
		{
			this.kryptonDataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.dataSet1 = new System.Data.DataSet();
			this.dtSurvey = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dtSurvey_Playback = new System.Data.DataTable();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataColumn20 = new System.Data.DataColumn();
			this.dataColumn21 = new System.Data.DataColumn();
			this.dataColumn22 = new System.Data.DataColumn();
			this.dtEagle = new System.Data.DataTable();
			this.dataColumn23 = new System.Data.DataColumn();
			this.dataColumn24 = new System.Data.DataColumn();
			this.dataColumn25 = new System.Data.DataColumn();
			this.dataColumn26 = new System.Data.DataColumn();
			this.dataColumn27 = new System.Data.DataColumn();
			this.dataColumn28 = new System.Data.DataColumn();
			this.dataColumn29 = new System.Data.DataColumn();
			this.dtEagle_Playback = new System.Data.DataTable();
			this.dataColumn30 = new System.Data.DataColumn();
			this.dataColumn31 = new System.Data.DataColumn();
			this.dataColumn32 = new System.Data.DataColumn();
			this.dataColumn33 = new System.Data.DataColumn();
			this.dataColumn34 = new System.Data.DataColumn();
			this.dataColumn35 = new System.Data.DataColumn();
			this.dataColumn36 = new System.Data.DataColumn();
			this.dtGauge = new System.Data.DataTable();
			this.dataColumn37 = new System.Data.DataColumn();
			this.dataColumn38 = new System.Data.DataColumn();
			this.dataColumn39 = new System.Data.DataColumn();
			this.dataColumn40 = new System.Data.DataColumn();
			this.dataColumn41 = new System.Data.DataColumn();
			this.dataColumn42 = new System.Data.DataColumn();
			this.dataColumn43 = new System.Data.DataColumn();
			this.dataColumn44 = new System.Data.DataColumn();
			this.dataColumn45 = new System.Data.DataColumn();
			this.dataColumn46 = new System.Data.DataColumn();
			this.dataColumn47 = new System.Data.DataColumn();
			this.dtGauge_Playback = new System.Data.DataTable();
			this.dataColumn48 = new System.Data.DataColumn();
			this.dataColumn49 = new System.Data.DataColumn();
			this.dataColumn50 = new System.Data.DataColumn();
			this.dataColumn51 = new System.Data.DataColumn();
			this.dataColumn52 = new System.Data.DataColumn();
			this.dataColumn53 = new System.Data.DataColumn();
			this.dataColumn54 = new System.Data.DataColumn();
			this.dataColumn55 = new System.Data.DataColumn();
			this.dataColumn56 = new System.Data.DataColumn();
			this.dataColumn57 = new System.Data.DataColumn();
			this.dataColumn58 = new System.Data.DataColumn();
			this.dtBestChannel = new System.Data.DataTable();
			this.dataColumn59 = new System.Data.DataColumn();
			this.dataColumn60 = new System.Data.DataColumn();
			this.dtNetStress = new System.Data.DataTable();
			this.dataColumn61 = new System.Data.DataColumn();
			this.dataColumn62 = new System.Data.DataColumn();
			this.dataColumn63 = new System.Data.DataColumn();
			this.dataColumn64 = new System.Data.DataColumn();
			this.dtNetSurveyor24X = new System.Data.DataTable();
			this.dataColumn65 = new System.Data.DataColumn();
			this.dataColumn66 = new System.Data.DataColumn();
			this.dataColumn67 = new System.Data.DataColumn();
			this.dataColumn68 = new System.Data.DataColumn();
			this.dataColumn69 = new System.Data.DataColumn();
			this.dataColumn70 = new System.Data.DataColumn();
			this.dataColumn71 = new System.Data.DataColumn();
			this.dataColumn72 = new System.Data.DataColumn();
			this.dataColumn73 = new System.Data.DataColumn();
			this.dataColumn74 = new System.Data.DataColumn();
			this.dtBluetooth = new System.Data.DataTable();
			this.dataColumn75 = new System.Data.DataColumn();
			this.dataColumn76 = new System.Data.DataColumn();
			this.dataColumn77 = new System.Data.DataColumn();
			this.dataColumn78 = new System.Data.DataColumn();
			this.dataColumn79 = new System.Data.DataColumn();
			((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtSurvey)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtSurvey_Playback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEagle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEagle_Playback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtGauge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtGauge_Playback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtBestChannel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtNetStress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtNetSurveyor24X)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtBluetooth)).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonDataGridView1
			// 
			this.kryptonDataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonDataGridView1.Location = new System.Drawing.Point(0, 0);
			this.kryptonDataGridView1.MultiSelect = false;
			this.kryptonDataGridView1.Name = "kryptonDataGridView1";
			this.kryptonDataGridView1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleBlue;
			this.kryptonDataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.kryptonDataGridView1.Size = new System.Drawing.Size(150, 150);
			this.kryptonDataGridView1.TabIndex = 0;
			this.kryptonDataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellContentClick);
			this.kryptonDataGridView1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.kryptonDataGridView1_CellMouseUp);
			this.kryptonDataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellValueChanged);
			this.kryptonDataGridView1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.kryptonDataGridView1_Scroll);
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dtSurvey,
            this.dtSurvey_Playback,
            this.dtEagle,
            this.dtEagle_Playback,
            this.dtGauge,
            this.dtGauge_Playback,
            this.dtBestChannel,
            this.dtNetStress,
            this.dtNetSurveyor24X,
            this.dtBluetooth});
			// 
			// dtSurvey
			// 
			this.dtSurvey.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11});
			this.dtSurvey.TableName = "dtSurvey";
			// 
			// dataColumn1
			// 
			this.dataColumn1.Caption = "Visible";
			this.dataColumn1.ColumnName = "Visible";
			this.dataColumn1.DataType = typeof(bool);
			// 
			// dataColumn2
			// 
			this.dataColumn2.Caption = "SSID";
			this.dataColumn2.ColumnName = "SSID";
			this.dataColumn2.ReadOnly = true;
			// 
			// dataColumn3
			// 
			this.dataColumn3.Caption = "BSSID (MAC)";
			this.dataColumn3.ColumnName = "BSSID (MAC)";
			this.dataColumn3.ReadOnly = true;
			// 
			// dataColumn4
			// 
			this.dataColumn4.Caption = "Channel";
			this.dataColumn4.ColumnName = "Channel";
			this.dataColumn4.DataType = typeof(int);
			this.dataColumn4.ReadOnly = true;
			// 
			// dataColumn5
			// 
			this.dataColumn5.Caption = "Beacon Strength (dBm)";
			this.dataColumn5.ColumnName = "Beacon Strength (dBm)";
			this.dataColumn5.DataType = typeof(int);
			this.dataColumn5.ReadOnly = true;
			// 
			// dataColumn6
			// 
			this.dataColumn6.Caption = "Beacon Strength (mWatt x 10^6)";
			this.dataColumn6.ColumnName = "Beacon Strength (mWatt x 10^6)";
			this.dataColumn6.ReadOnly = true;
			// 
			// dataColumn7
			// 
			this.dataColumn7.Caption = "Beacon Quality (%)";
			this.dataColumn7.ColumnName = "Beacon Quality (%)";
			this.dataColumn7.ReadOnly = true;
			// 
			// dataColumn8
			// 
			this.dataColumn8.Caption = "Signal Quality";
			this.dataColumn8.ColumnName = "Signal Quality";
			this.dataColumn8.ReadOnly = true;
			// 
			// dataColumn9
			// 
			this.dataColumn9.Caption = "Radio Type";
			this.dataColumn9.ColumnName = "Radio Type";
			this.dataColumn9.ReadOnly = true;
			// 
			// dataColumn10
			// 
			this.dataColumn10.Caption = "Encryption";
			this.dataColumn10.ColumnName = "Encryption";
			this.dataColumn10.ReadOnly = true;
			// 
			// dataColumn11
			// 
			this.dataColumn11.Caption = "Active";
			this.dataColumn11.ColumnName = "Active";
			this.dataColumn11.ReadOnly = true;
			// 
			// dtSurvey_Playback
			// 
			this.dtSurvey_Playback.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22});
			this.dtSurvey_Playback.TableName = "dtSurvey_Playback";
			// 
			// dataColumn12
			// 
			this.dataColumn12.Caption = "Visible";
			this.dataColumn12.ColumnName = "Visible";
			this.dataColumn12.DataType = typeof(bool);
			// 
			// dataColumn13
			// 
			this.dataColumn13.Caption = "SSID";
			this.dataColumn13.ColumnName = "SSID";
			this.dataColumn13.ReadOnly = true;
			// 
			// dataColumn14
			// 
			this.dataColumn14.Caption = "BSSID (MAC)";
			this.dataColumn14.ColumnName = "BSSID (MAC)";
			this.dataColumn14.ReadOnly = true;
			// 
			// dataColumn15
			// 
			this.dataColumn15.Caption = "Channel";
			this.dataColumn15.ColumnName = "Channel";
			this.dataColumn15.DataType = typeof(int);
			this.dataColumn15.ReadOnly = true;
			// 
			// dataColumn16
			// 
			this.dataColumn16.Caption = "Beacon Strength (dBm)";
			this.dataColumn16.ColumnName = "Beacon Strength (dBm)";
			this.dataColumn16.DataType = typeof(int);
			// 
			// dataColumn17
			// 
			this.dataColumn17.Caption = "Beacon Quality (%)";
			this.dataColumn17.ColumnName = "Beacon Quality (%)";
			// 
			// dataColumn18
			// 
			this.dataColumn18.Caption = "Beacon Strength (mWatt x 10^6)";
			this.dataColumn18.ColumnName = "Beacon Strength (mWatt x 10^6)";
			this.dataColumn18.ReadOnly = true;
			// 
			// dataColumn19
			// 
			this.dataColumn19.Caption = "Signal Quality";
			this.dataColumn19.ColumnName = "Signal Quality";
			// 
			// dataColumn20
			// 
			this.dataColumn20.Caption = "Radio Type";
			this.dataColumn20.ColumnName = "Radio Type";
			this.dataColumn20.ReadOnly = true;
			// 
			// dataColumn21
			// 
			this.dataColumn21.Caption = "Encryption";
			this.dataColumn21.ColumnName = "Encryption";
			this.dataColumn21.ReadOnly = true;
			// 
			// dataColumn22
			// 
			this.dataColumn22.Caption = "Active";
			this.dataColumn22.ColumnName = "Active";
			this.dataColumn22.ReadOnly = true;
			// 
			// dtEagle
			// 
			this.dtEagle.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn29});
			this.dtEagle.TableName = "dtEagle";
			// 
			// dataColumn23
			// 
			this.dataColumn23.Caption = "Channel";
			this.dataColumn23.ColumnName = "Channel";
			this.dataColumn23.ReadOnly = true;
			// 
			// dataColumn24
			// 
			this.dataColumn24.Caption = "Current";
			this.dataColumn24.ColumnName = "Current";
			this.dataColumn24.ReadOnly = true;
			// 
			// dataColumn25
			// 
			this.dataColumn25.Caption = "Average";
			this.dataColumn25.ColumnName = "Average";
			this.dataColumn25.ReadOnly = true;
			// 
			// dataColumn26
			// 
			this.dataColumn26.Caption = "High";
			this.dataColumn26.ColumnName = "High";
			this.dataColumn26.ReadOnly = true;
			// 
			// dataColumn27
			// 
			this.dataColumn27.Caption = "Low";
			this.dataColumn27.ColumnName = "Low";
			this.dataColumn27.ReadOnly = true;
			// 
			// dataColumn28
			// 
			this.dataColumn28.Caption = "Std Dev";
			this.dataColumn28.ColumnName = "Std Dev";
			this.dataColumn28.ReadOnly = true;
			// 
			// dataColumn29
			// 
			this.dataColumn29.Caption = "Elapsed Time";
			this.dataColumn29.ColumnName = "Elapsed Time";
			this.dataColumn29.ReadOnly = true;
			// 
			// dtEagle_Playback
			// 
			this.dtEagle_Playback.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn30,
            this.dataColumn31,
            this.dataColumn32,
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn35,
            this.dataColumn36});
			this.dtEagle_Playback.TableName = "dtEagle_Playback";
			// 
			// dataColumn30
			// 
			this.dataColumn30.Caption = "Channel";
			this.dataColumn30.ColumnName = "Channel";
			this.dataColumn30.ReadOnly = true;
			// 
			// dataColumn31
			// 
			this.dataColumn31.Caption = "Current";
			this.dataColumn31.ColumnName = "Current";
			this.dataColumn31.ReadOnly = true;
			// 
			// dataColumn32
			// 
			this.dataColumn32.Caption = "Average";
			this.dataColumn32.ColumnName = "Average";
			this.dataColumn32.ReadOnly = true;
			// 
			// dataColumn33
			// 
			this.dataColumn33.Caption = "High";
			this.dataColumn33.ColumnName = "High";
			this.dataColumn33.ReadOnly = true;
			// 
			// dataColumn34
			// 
			this.dataColumn34.Caption = "Low";
			this.dataColumn34.ColumnName = "Low";
			this.dataColumn34.ReadOnly = true;
			// 
			// dataColumn35
			// 
			this.dataColumn35.Caption = "Std Dev";
			this.dataColumn35.ColumnName = "Std Dev";
			this.dataColumn35.ReadOnly = true;
			// 
			// dataColumn36
			// 
			this.dataColumn36.Caption = "Elapsed Time";
			this.dataColumn36.ColumnName = "Elapsed Time";
			this.dataColumn36.ReadOnly = true;
			// 
			// dtGauge
			// 
			this.dtGauge.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn37,
            this.dataColumn38,
            this.dataColumn39,
            this.dataColumn40,
            this.dataColumn41,
            this.dataColumn42,
            this.dataColumn43,
            this.dataColumn44,
            this.dataColumn45,
            this.dataColumn46,
            this.dataColumn47});
			this.dtGauge.TableName = "dtGauge";
			// 
			// dataColumn37
			// 
			this.dataColumn37.Caption = "Device";
			this.dataColumn37.ColumnName = "Device";
			this.dataColumn37.ReadOnly = true;
			// 
			// dataColumn38
			// 
			this.dataColumn38.Caption = "Name";
			this.dataColumn38.ColumnName = "Name";
			this.dataColumn38.ReadOnly = true;
			// 
			// dataColumn39
			// 
			this.dataColumn39.Caption = "Channel";
			this.dataColumn39.ColumnName = "Channel";
			this.dataColumn39.ReadOnly = true;
			// 
			// dataColumn40
			// 
			this.dataColumn40.Caption = "SSID";
			this.dataColumn40.ColumnName = "SSID";
			this.dataColumn40.ReadOnly = true;
			// 
			// dataColumn41
			// 
			this.dataColumn41.Caption = "RSSI (dBm)";
			this.dataColumn41.ColumnName = "RSSI (dBm)";
			this.dataColumn41.ReadOnly = true;
			// 
			// dataColumn42
			// 
			this.dataColumn42.Caption = "Current";
			this.dataColumn42.ColumnName = "Current";
			this.dataColumn42.ReadOnly = true;
			// 
			// dataColumn43
			// 
			this.dataColumn43.Caption = "Average";
			this.dataColumn43.ColumnName = "Average";
			this.dataColumn43.ReadOnly = true;
			// 
			// dataColumn44
			// 
			this.dataColumn44.Caption = "High";
			this.dataColumn44.ColumnName = "High";
			this.dataColumn44.ReadOnly = true;
			// 
			// dataColumn45
			// 
			this.dataColumn45.Caption = "Low";
			this.dataColumn45.ColumnName = "Low";
			this.dataColumn45.ReadOnly = true;
			// 
			// dataColumn46
			// 
			this.dataColumn46.Caption = "Std Dev";
			this.dataColumn46.ColumnName = "Std Dev";
			this.dataColumn46.ReadOnly = true;
			// 
			// dataColumn47
			// 
			this.dataColumn47.Caption = "Elapsed Time";
			this.dataColumn47.ColumnName = "Elapsed Time";
			this.dataColumn47.ReadOnly = true;
			// 
			// dtGauge_Playback
			// 
			this.dtGauge_Playback.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn48,
            this.dataColumn49,
            this.dataColumn50,
            this.dataColumn51,
            this.dataColumn52,
            this.dataColumn53,
            this.dataColumn54,
            this.dataColumn55,
            this.dataColumn56,
            this.dataColumn57,
            this.dataColumn58});
			this.dtGauge_Playback.TableName = "dtGauge_Playback";
			// 
			// dataColumn48
			// 
			this.dataColumn48.Caption = "Device";
			this.dataColumn48.ColumnName = "Device";
			this.dataColumn48.ReadOnly = true;
			// 
			// dataColumn49
			// 
			this.dataColumn49.Caption = "Name";
			this.dataColumn49.ColumnName = "Name";
			this.dataColumn49.ReadOnly = true;
			// 
			// dataColumn50
			// 
			this.dataColumn50.Caption = "Channel";
			this.dataColumn50.ColumnName = "Channel";
			this.dataColumn50.ReadOnly = true;
			// 
			// dataColumn51
			// 
			this.dataColumn51.Caption = "SSID";
			this.dataColumn51.ColumnName = "SSID";
			this.dataColumn51.ReadOnly = true;
			// 
			// dataColumn52
			// 
			this.dataColumn52.Caption = "RSSI (dBm)";
			this.dataColumn52.ColumnName = "RSSI (dBm)";
			this.dataColumn52.ReadOnly = true;
			// 
			// dataColumn53
			// 
			this.dataColumn53.Caption = "Current";
			this.dataColumn53.ColumnName = "Current";
			this.dataColumn53.ReadOnly = true;
			// 
			// dataColumn54
			// 
			this.dataColumn54.Caption = "Average";
			this.dataColumn54.ColumnName = "Average";
			this.dataColumn54.ReadOnly = true;
			// 
			// dataColumn55
			// 
			this.dataColumn55.Caption = "High";
			this.dataColumn55.ColumnName = "High";
			this.dataColumn55.ReadOnly = true;
			// 
			// dataColumn56
			// 
			this.dataColumn56.Caption = "Low";
			this.dataColumn56.ColumnName = "Low";
			this.dataColumn56.ReadOnly = true;
			// 
			// dataColumn57
			// 
			this.dataColumn57.Caption = "Std Dev";
			this.dataColumn57.ColumnName = "Std Dev";
			this.dataColumn57.ReadOnly = true;
			// 
			// dataColumn58
			// 
			this.dataColumn58.Caption = "Elapsed Time";
			this.dataColumn58.ColumnName = "Elapsed Time";
			this.dataColumn58.ReadOnly = true;
			// 
			// dtBestChannel
			// 
			this.dtBestChannel.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn59,
            this.dataColumn60});
			this.dtBestChannel.TableName = "dtBestChannel";
			// 
			// dataColumn59
			// 
			this.dataColumn59.Caption = "Channel";
			this.dataColumn59.ColumnName = "Channel";
			this.dataColumn59.ReadOnly = true;
			// 
			// dataColumn60
			// 
			this.dataColumn60.Caption = "Relative Best Units";
			this.dataColumn60.ColumnName = "Relative Best Units";
			this.dataColumn60.ReadOnly = true;
			// 
			// dtNetStress
			// 
			this.dtNetStress.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn61,
            this.dataColumn62,
            this.dataColumn63,
            this.dataColumn64});
			this.dtNetStress.TableName = "dtNetStress";
			// 
			// dataColumn61
			// 
			this.dataColumn61.Caption = "Adapter Name";
			this.dataColumn61.ColumnName = "Adapter Name";
			this.dataColumn61.ReadOnly = true;
			// 
			// dataColumn62
			// 
			this.dataColumn62.Caption = "Description";
			this.dataColumn62.ColumnName = "Description";
			this.dataColumn62.ReadOnly = true;
			// 
			// dataColumn63
			// 
			this.dataColumn63.Caption = "Physical Address (MAC)";
			this.dataColumn63.ColumnName = "Physical Address (MAC)";
			this.dataColumn63.ReadOnly = true;
			// 
			// dataColumn64
			// 
			this.dataColumn64.Caption = "IP Address";
			this.dataColumn64.ColumnName = "IP Address";
			this.dataColumn64.ReadOnly = true;
			// 
			// dtNetSurveyor24X
			// 
			this.dtNetSurveyor24X.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn65,
            this.dataColumn66,
            this.dataColumn67,
            this.dataColumn68,
            this.dataColumn69,
            this.dataColumn70,
            this.dataColumn71,
            this.dataColumn72,
            this.dataColumn73,
            this.dataColumn74});
			this.dtNetSurveyor24X.TableName = "dtNetSurveyor24X";
			// 
			// dataColumn65
			// 
			this.dataColumn65.ColumnName = "Visible";
			this.dataColumn65.DataType = typeof(bool);
			// 
			// dataColumn66
			// 
			this.dataColumn66.Caption = "SSID";
			this.dataColumn66.ColumnName = "SSID";
			// 
			// dataColumn67
			// 
			this.dataColumn67.ColumnName = "BSSID (MAC)";
			// 
			// dataColumn68
			// 
			this.dataColumn68.ColumnName = "Channel";
			// 
			// dataColumn69
			// 
			this.dataColumn69.ColumnName = "Signal (dBm)";
			// 
			// dataColumn70
			// 
			this.dataColumn70.ColumnName = "Quality (%)";
			// 
			// dataColumn71
			// 
			this.dataColumn71.ColumnName = "Stations";
			// 
			// dataColumn72
			// 
			this.dataColumn72.ColumnName = "Utilization (%)";
			// 
			// dataColumn73
			// 
			this.dataColumn73.ColumnName = "Security";
			// 
			// dataColumn74
			// 
			this.dataColumn74.ColumnName = "Active";
			// 
			// dtBluetooth
			// 
			this.dtBluetooth.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn75,
            this.dataColumn76,
            this.dataColumn77,
            this.dataColumn78,
            this.dataColumn79});
			this.dtBluetooth.TableName = "dtBluetooth";
			// 
			// dataColumn75
			// 
			this.dataColumn75.Caption = "Visible";
			this.dataColumn75.ColumnName = "Visible";
			this.dataColumn75.DataType = typeof(bool);
			// 
			// dataColumn76
			// 
			this.dataColumn76.Caption = "Title";
			this.dataColumn76.ColumnName = "Title";
			this.dataColumn76.ReadOnly = true;
			// 
			// dataColumn77
			// 
			this.dataColumn77.Caption = "MAC";
			this.dataColumn77.ColumnName = "MAC";
			this.dataColumn77.ReadOnly = true;
			// 
			// dataColumn78
			// 
			this.dataColumn78.Caption = "RSSI";
			this.dataColumn78.ColumnName = "RSSI";
			this.dataColumn78.DataType = typeof(int);
			// 
			// dataColumn79
			// 
			this.dataColumn79.Caption = "Active";
			this.dataColumn79.ColumnName = "Active";
			this.dataColumn79.ReadOnly = true;
			// 
			// CommonGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.kryptonDataGridView1);
			this.Name = "CommonGrid";
			((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtSurvey)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtSurvey_Playback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEagle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtEagle_Playback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtGauge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtGauge_Playback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtBestChannel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtNetStress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtNetSurveyor24X)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtBluetooth)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// One grid shared by every grid kind. Only its DataSource differs.
		/// </summary>
		protected ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridView1;
		/// <summary>
		/// Holds all ten tables. ConstructorHelper_I looks tables up here by TableName.
		/// </summary>
		protected System.Data.DataSet dataSet1;
		protected System.Data.DataTable dtSurvey;
		protected System.Data.DataTable dtSurvey_Playback;
		protected System.Data.DataTable dtEagle;
		protected System.Data.DataTable dtEagle_Playback;
		protected System.Data.DataTable dtGauge;
		protected System.Data.DataTable dtGauge_Playback;
		protected System.Data.DataColumn dataColumn1;
		protected System.Data.DataColumn dataColumn2;
		protected System.Data.DataColumn dataColumn3;
		protected System.Data.DataColumn dataColumn4;
		protected System.Data.DataColumn dataColumn5;
		protected System.Data.DataColumn dataColumn6;
		protected System.Data.DataColumn dataColumn7;
		protected System.Data.DataColumn dataColumn8;
		protected System.Data.DataColumn dataColumn9;
		protected System.Data.DataColumn dataColumn10;
		protected System.Data.DataColumn dataColumn11;
		protected System.Data.DataColumn dataColumn12;
		protected System.Data.DataColumn dataColumn13;
		protected System.Data.DataColumn dataColumn14;
		protected System.Data.DataColumn dataColumn15;
		protected System.Data.DataColumn dataColumn16;
		protected System.Data.DataColumn dataColumn17;
		protected System.Data.DataColumn dataColumn18;
		protected System.Data.DataColumn dataColumn19;
		protected System.Data.DataColumn dataColumn20;
		protected System.Data.DataColumn dataColumn21;
		protected System.Data.DataColumn dataColumn22;
		protected System.Data.DataColumn dataColumn23;
		protected System.Data.DataColumn dataColumn24;
		protected System.Data.DataColumn dataColumn25;
		protected System.Data.DataColumn dataColumn26;
		protected System.Data.DataColumn dataColumn27;
		protected System.Data.DataColumn dataColumn28;
		protected System.Data.DataColumn dataColumn29;
		protected System.Data.DataColumn dataColumn30;
		protected System.Data.DataColumn dataColumn31;
		protected System.Data.DataColumn dataColumn32;
		protected System.Data.DataColumn dataColumn33;
		protected System.Data.DataColumn dataColumn34;
		protected System.Data.DataColumn dataColumn35;
		protected System.Data.DataColumn dataColumn36;
		protected System.Data.DataColumn dataColumn37;
		protected System.Data.DataColumn dataColumn38;
		protected System.Data.DataColumn dataColumn39;
		protected System.Data.DataColumn dataColumn40;
		protected System.Data.DataColumn dataColumn41;
		protected System.Data.DataColumn dataColumn42;
		protected System.Data.DataColumn dataColumn43;
		protected System.Data.DataColumn dataColumn44;
		protected System.Data.DataColumn dataColumn45;
		protected System.Data.DataColumn dataColumn46;
		protected System.Data.DataColumn dataColumn47;
		protected System.Data.DataColumn dataColumn48;
		protected System.Data.DataColumn dataColumn49;
		protected System.Data.DataColumn dataColumn50;
		protected System.Data.DataColumn dataColumn51;
		protected System.Data.DataColumn dataColumn52;
		protected System.Data.DataColumn dataColumn53;
		protected System.Data.DataColumn dataColumn54;
		protected System.Data.DataColumn dataColumn55;
		protected System.Data.DataColumn dataColumn56;
		protected System.Data.DataColumn dataColumn57;
		protected System.Data.DataColumn dataColumn58;
		protected System.Data.DataTable dtBestChannel;
		protected System.Data.DataColumn dataColumn59;
		protected System.Data.DataColumn dataColumn60;
		protected System.Data.DataTable dtNetStress;
		protected System.Data.DataColumn dataColumn61;
		protected System.Data.DataColumn dataColumn62;
		protected System.Data.DataColumn dataColumn63;
		protected System.Data.DataColumn dataColumn64;
		protected System.Data.DataTable dtNetSurveyor24X;
		protected System.Data.DataColumn dataColumn65;
		protected System.Data.DataColumn dataColumn66;
		protected System.Data.DataColumn dataColumn67;
		protected System.Data.DataColumn dataColumn68;
		protected System.Data.DataColumn dataColumn69;
		protected System.Data.DataColumn dataColumn70;
		protected System.Data.DataColumn dataColumn71;
		protected System.Data.DataColumn dataColumn72;
		protected System.Data.DataColumn dataColumn73;
		protected System.Data.DataColumn dataColumn74;
		/// <summary>
		/// Private, unlike the other tables, so a subclass reaches it only through OurDataTable
		/// after choosing the Bluetooth kind.
		/// </summary>
		private System.Data.DataTable dtBluetooth;
		protected System.Data.DataColumn dataColumn75;
		protected System.Data.DataColumn dataColumn76;
		protected System.Data.DataColumn dataColumn77;
		protected System.Data.DataColumn dataColumn78;
		protected System.Data.DataColumn dataColumn79;
		#endregion
	}
}
