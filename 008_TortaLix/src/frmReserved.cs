/*
 * Lets the user edit a working copy of the reserved-frequency list and then write it back to the
 * program's shared data. The constructor copies DataGlobals.ReservedFrequencies into
 * m_arrReservedFrequencies and the list box, and the add and remove handlers change both together.
 * OK rebuilds the global list from the copy, then resyncs each of the five frequency sets through
 * CtlMainIMD and refreshes the transmitter grid for the current calculation mode. Cancel only
 * hides and closes the form.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using CalvaTro;
using ZensaVo;
using System.Collections;

namespace TortaLix
{

	public class frmReserved : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private System.ComponentModel.IContainer components;
		private ControlsNAN.CustomPanel customPanel1;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnOK;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
		private ComponentFactory.Krypton.Toolkit.KryptonListBox listReservedFrequencies;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnAddReserved;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtFreqMHz;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnRemoveAll;
		private KryptonCheckSet kryptonCheckSet1;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtDescription;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnCancel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnRemove;
		/// <summary>
		/// Working copy of the ReservedFreq entries; its order must match
		/// listReservedFrequencies.Items, because btnRemove_Click removes the same index from both.
		/// </summary>
		ArrayList m_arrReservedFrequencies;

		public frmReserved()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_arrReservedFrequencies = new ArrayList();
			m_arrReservedFrequencies.Clear();

			if( DataGlobals.ReservedFrequencies.Count > 0 )
			{
				foreach( ReservedFreq item in DataGlobals.ReservedFrequencies )
				{
					// Rows use the same format as btnAddReserved_Click, so each row lines up with
					// the array entry at the same index.
					listReservedFrequencies.Items.Add(String.Format("{0:0.000} MHz    --    {1}", item.decFreqMHz, item.strDescription));
					m_arrReservedFrequencies.Add( item );
				}
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The global list is emptied first, so entries removed in this dialog are gone once it
			// is rebuilt. Entries with an empty description are skipped. An entry that
			// IsDuplicateReserved reports as a duplicate goes to SubstituteReserved instead of
			// being added.
			DataGlobals.ReservedFrequencies.Clear();

			foreach( ReservedFreq item in m_arrReservedFrequencies )
			{
				if( item.strDescription.Length > 0 )
				{
					if( CtlMainIMD.IsDuplicateReserved( item.i64FreqHz ) == false )
						DataGlobals.ReservedFrequencies.Add( item );
					else
						CtlMainIMD.SubstituteReserved( item );
				}
			}

			CtlMainIMD.RemoveReservedsWithEmptyDescriptions();

			// NOW WE UPDATE ALL THE FREQUENCY SETS BY RESETTING THE INDICIES

			System.Collections.ArrayList arrFreqSet;

			// Each of the five global sets in turn goes through the local arrFreqSet, which is
			// passed by ref.
			arrFreqSet = DataGlobals.RegularFreqSet;
			CtlMainIMD.SyncReservedsWithFreqSet( ref arrFreqSet );

			arrFreqSet = DataGlobals.SmartFreqSet_ClassA;
			CtlMainIMD.SyncReservedsWithFreqSet( ref arrFreqSet );

			arrFreqSet = DataGlobals.SmartFreqSet_ClassB;
			CtlMainIMD.SyncReservedsWithFreqSet( ref arrFreqSet );

			arrFreqSet = DataGlobals.SmartFreqSet_ClassC;
			CtlMainIMD.SyncReservedsWithFreqSet( ref arrFreqSet );

			arrFreqSet = DataGlobals.SmartFreqSet_ClassD;
			CtlMainIMD.SyncReservedsWithFreqSet( ref arrFreqSet );

			// The three automatic modes refresh the grid from the smart sets. Every other mode
			// uses RegularFreqSet.
			switch( DataGlobals.OurCalcMode )
			{
				case( CalcMode.Automatic ):
				case( CalcMode.Automatic_LockedInUHF ):
				case( CalcMode.Automatic_LockedInVHF ):
				{
					ChartsNAN.TransmittersGrid.UpdateGridSmartFrequencySet( CtlMainIMD.m_MainForm.gridTransmitters, false );
					break;
				}

				default:
				{
					ChartsNAN.TransmittersGrid.UpdateGridRegularFrequencySet( CtlMainIMD.m_MainForm.gridTransmitters, DataGlobals.RegularFreqSet, false );
					break;
				}
			}


			this.Hide(); // CAUSES PREVIOUS FORM TO REVERT TO TOP
			this.Close();
		}

		private bool IsNumber( string text )
		{
			// Matches an optional sign, optional digits, an optional single point, then at least
			// one digit. So "12.5" and ".5" match, but "12." and "" do not.
			System.Text.RegularExpressions.Regex regex =
				new System.Text.RegularExpressions.Regex("^[-+]?[0-9]*\\.?[0-9]+$");
			return regex.IsMatch(text);
		}

		/// <summary>
		/// Compares whole-hertz values, so two inputs that come out of RoundOff with the same value
		/// count as duplicates.
		/// </summary>
		private bool IsDuplicate( long i64FreqHz )
		{
			foreach( Object obj in m_arrReservedFrequencies )
			{
				ReservedFreq item = (ReservedFreq)obj;

				if( item.i64FreqHz == i64FreqHz )
					return true;
			}

			return false;
		}

		private void btnAddReserved_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only the description is checked here. Empty or non-numeric frequency text makes
				// Convert.ToDecimal throw, and the catch below reports it.
				if( txtDescription.Text.Length < 1 )
				{
					KryptonMessageBox.Show(String.Format("Sorry -- it is necessary to fill in both a frequency (MHz) and a description..", new object[0]),
						"Error -- Invalid Description", MessageBoxButtons.OK, MessageBoxIcon.Stop );
					return;
				}

				ReservedFreq item = new ReservedFreq();

				item.decFreqMHz =  Convert.ToDecimal(txtFreqMHz.Text.ToString());
				// The cast drops any fraction of a hertz, for example 146.5 becomes 146500000. A
				// value too large for a long throws OverflowException, which also ends in the
				// catch.
				item.i64FreqHz = (long)(item.decFreqMHz * 1000000);
				item.strDescription = txtDescription.Text.ToString();

				item.i64FreqHz = Statistics.RoundOff( item.i64FreqHz, 25000L );

				// Recomputes MHz from the value returned by RoundOff, so the list shows the stored
				// frequency rather than the typed one.
				item.decFreqMHz = Convert.ToDecimal(item.i64FreqHz) / 1000000;

				// A duplicate is dropped with no message.
				if( IsDuplicate( item.i64FreqHz ) == false )
				{
					listReservedFrequencies.Items.Add(String.Format("{0:0.000} MHz    --    {1}", item.decFreqMHz, item.strDescription));
					m_arrReservedFrequencies.Add( item );
				}
			}
			catch( Exception )
			{
				KryptonMessageBox.Show(String.Format("Sorry -- this is not a valid frequency...", new object[0]),
					"Error -- Invalid Frequency", MessageBoxButtons.OK, MessageBoxIcon.Stop );
			}

			return;
		}

		private void btnRemoveAll_Click(object sender, System.EventArgs e)
		{
			// Both collections are cleared together so their indexes stay aligned.
			listReservedFrequencies.Items.Clear();
			m_arrReservedFrequencies.Clear();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Hide(); // CAUSES PREVIOUS FORM TO REVERT TO TOP
			this.Close();
		}

		private void listReservedFrequencies_Enter(object sender, EventArgs e)
		{
			// Remove is only usable while the list is, or has just been, focused.
			btnRemove.Enabled = true;
		}

		private void listReservedFrequencies_Leave(object sender, EventArgs e)
		{
			// Returns early when focus is on btnRemove, so the button is disabled only when focus
			// goes somewhere else.
			if( btnRemove.Focused )
				return;
			btnRemove.Enabled = false;
		}

 		private void btnRemove_Click(object sender, EventArgs e)
		{
			// The button is disabled again on every click. With no selection, SelectedIndex is -1
			// and nothing is removed.
			btnRemove.Enabled = false;

			int nIndex = listReservedFrequencies.SelectedIndex;
			if( nIndex < 0 )
				return;

			listReservedFrequencies.Items.RemoveAt( nIndex );
			m_arrReservedFrequencies.RemoveAt( nIndex );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns kryptonCheckSet1, which InitializeComponent constructs with this
				// container.
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.customPanel1 = new ControlsNAN.CustomPanel();
			this.btnRemove = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.txtDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.btnRemoveAll = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.listReservedFrequencies = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
			this.btnAddReserved = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.txtFreqMHz = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.kryptonCheckSet1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
			this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.customPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).BeginInit();
			this.SuspendLayout();
			//
			// customPanel1
			//
			this.customPanel1.BackColor = System.Drawing.Color.Gray;
			this.customPanel1.BorderColor = System.Drawing.Color.Gainsboro;
			this.customPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.customPanel1.Controls.Add(this.btnRemove);
			this.customPanel1.Controls.Add(this.txtDescription);
			this.customPanel1.Controls.Add(this.kryptonLabel12);
			this.customPanel1.Controls.Add(this.kryptonLabel11);
			this.customPanel1.Controls.Add(this.kryptonLabel10);
			this.customPanel1.Controls.Add(this.kryptonLabel9);
			this.customPanel1.Controls.Add(this.kryptonLabel7);
			this.customPanel1.Controls.Add(this.kryptonLabel8);
			this.customPanel1.Controls.Add(this.kryptonLabel6);
			this.customPanel1.Controls.Add(this.kryptonLabel5);
			this.customPanel1.Controls.Add(this.kryptonLabel4);
			this.customPanel1.Controls.Add(this.kryptonLabel1);
			this.customPanel1.Controls.Add(this.btnRemoveAll);
			this.customPanel1.Controls.Add(this.kryptonLabel3);
			this.customPanel1.Controls.Add(this.listReservedFrequencies);
			this.customPanel1.Controls.Add(this.btnAddReserved);
			this.customPanel1.Controls.Add(this.txtFreqMHz);
			this.customPanel1.Controls.Add(this.kryptonLabel2);
			this.customPanel1.Curvature = 20;
			this.customPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.customPanel1.Location = new System.Drawing.Point(5, 5);
			this.customPanel1.Name = "customPanel1";
			this.customPanel1.Padding = new System.Windows.Forms.Padding(20);
			this.customPanel1.Size = new System.Drawing.Size(507, 344);
			this.customPanel1.TabIndex = 0;
			//
			// btnRemove
			//
			this.btnRemove.Enabled = false;
			this.btnRemove.Location = new System.Drawing.Point(262, 293);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(90, 25);
			this.btnRemove.TabIndex = 18;
			this.btnRemove.Values.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			//
			// txtDescription
			//
			this.txtDescription.Location = new System.Drawing.Point(12, 122);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(100, 24);
			this.txtDescription.StateCommon.Back.Color1 = System.Drawing.Color.LightGray;
			this.txtDescription.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
			this.txtDescription.StateCommon.Border.Rounding = 5;
			this.txtDescription.TabIndex = 6;
			//
			// kryptonLabel12
			//
			this.kryptonLabel12.Location = new System.Drawing.Point(12, 102);
			this.kryptonLabel12.Name = "kryptonLabel12";
			this.kryptonLabel12.Size = new System.Drawing.Size(75, 20);
			this.kryptonLabel12.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel12.TabIndex = 5;
			this.kryptonLabel12.Values.Text = "Description:";
			//
			// kryptonLabel11
			//
			this.kryptonLabel11.Location = new System.Drawing.Point(317, 26);
			this.kryptonLabel11.Name = "kryptonLabel11";
			this.kryptonLabel11.Size = new System.Drawing.Size(96, 20);
			this.kryptonLabel11.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel11.TabIndex = 2;
			this.kryptonLabel11.Values.Text = "--    Description";
			//
			// kryptonLabel10
			//
			this.kryptonLabel10.Location = new System.Drawing.Point(254, 26);
			this.kryptonLabel10.Name = "kryptonLabel10";
			this.kryptonLabel10.Size = new System.Drawing.Size(67, 20);
			this.kryptonLabel10.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel10.TabIndex = 1;
			this.kryptonLabel10.Values.Text = "Frequency";
			//
			// kryptonLabel9
			//
			this.kryptonLabel9.Location = new System.Drawing.Point(12, 221);
			this.kryptonLabel9.Name = "kryptonLabel9";
			this.kryptonLabel9.Size = new System.Drawing.Size(122, 20);
			this.kryptonLabel9.StateNormal.ShortText.Color1 = System.Drawing.Color.Orange;
			this.kryptonLabel9.TabIndex = 12;
			this.kryptonLabel9.Values.Text = "of the frequency set.";
			//
			// kryptonLabel7
			//
			this.kryptonLabel7.Location = new System.Drawing.Point(12, 202);
			this.kryptonLabel7.Name = "kryptonLabel7";
			this.kryptonLabel7.Size = new System.Drawing.Size(199, 20);
			this.kryptonLabel7.StateNormal.ShortText.Color1 = System.Drawing.Color.Orange;
			this.kryptonLabel7.TabIndex = 11;
			this.kryptonLabel7.Values.Text = "potential of reducing the reliability";
			//
			// kryptonLabel8
			//
			this.kryptonLabel8.Location = new System.Drawing.Point(12, 183);
			this.kryptonLabel8.Name = "kryptonLabel8";
			this.kryptonLabel8.Size = new System.Drawing.Size(215, 20);
			this.kryptonLabel8.StateNormal.ShortText.Color1 = System.Drawing.Color.Orange;
			this.kryptonLabel8.TabIndex = 10;
			this.kryptonLabel8.Values.Text = "NOTE #1: Adding a frequency has the";
			//
			// kryptonLabel6
			//
			this.kryptonLabel6.Location = new System.Drawing.Point(12, 312);
			this.kryptonLabel6.Name = "kryptonLabel6";
			this.kryptonLabel6.Size = new System.Drawing.Size(117, 20);
			this.kryptonLabel6.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel6.TabIndex = 16;
			this.kryptonLabel6.Values.Text = "or a lockout region.";
			//
			// kryptonLabel5
			//
			this.kryptonLabel5.Location = new System.Drawing.Point(12, 293);
			this.kryptonLabel5.Name = "kryptonLabel5";
			this.kryptonLabel5.Size = new System.Drawing.Size(189, 20);
			this.kryptonLabel5.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel5.TabIndex = 15;
			this.kryptonLabel5.Values.Text = "only if they fall within dark space";
			//
			// kryptonLabel4
			//
			this.kryptonLabel4.Location = new System.Drawing.Point(12, 273);
			this.kryptonLabel4.Name = "kryptonLabel4";
			this.kryptonLabel4.Size = new System.Drawing.Size(213, 20);
			this.kryptonLabel4.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel4.TabIndex = 14;
			this.kryptonLabel4.Values.Text = "excluded from the final frequency set";
			//
			// kryptonLabel1
			//
			this.kryptonLabel1.Location = new System.Drawing.Point(12, 254);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Size = new System.Drawing.Size(201, 20);
			this.kryptonLabel1.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel1.TabIndex = 13;
			this.kryptonLabel1.Values.Text = "NOTE #2: These frequencies will be";
			//
			// btnRemoveAll
			//
			this.btnRemoveAll.Location = new System.Drawing.Point(375, 293);
			this.btnRemoveAll.Name = "btnRemoveAll";
			this.btnRemoveAll.Size = new System.Drawing.Size(90, 25);
			this.btnRemoveAll.TabIndex = 17;
			this.btnRemoveAll.Values.Text = "Remove All";
			this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
			//
			// kryptonLabel3
			//
			this.kryptonLabel3.Location = new System.Drawing.Point(12, 46);
			this.kryptonLabel3.Name = "kryptonLabel3";
			this.kryptonLabel3.Size = new System.Drawing.Size(106, 20);
			this.kryptonLabel3.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel3.TabIndex = 3;
			this.kryptonLabel3.Values.Text = "Frequency (MHz):";
			//
			// listReservedFrequencies
			//
			this.listReservedFrequencies.Location = new System.Drawing.Point(238, 51);
			this.listReservedFrequencies.Name = "listReservedFrequencies";
			this.listReservedFrequencies.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Silver;
			this.listReservedFrequencies.Size = new System.Drawing.Size(256, 229);
			this.listReservedFrequencies.StateCommon.Back.Color1 = System.Drawing.Color.Silver;
			this.listReservedFrequencies.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
			this.listReservedFrequencies.StateCommon.Border.Rounding = 10;
			this.listReservedFrequencies.TabIndex = 8;
			this.listReservedFrequencies.Leave += new System.EventHandler(this.listReservedFrequencies_Leave);
			this.listReservedFrequencies.Enter += new System.EventHandler(this.listReservedFrequencies_Enter);
			//
			// btnAddReserved
			//
			this.btnAddReserved.Location = new System.Drawing.Point(135, 95);
			this.btnAddReserved.Name = "btnAddReserved";
			this.btnAddReserved.Size = new System.Drawing.Size(59, 25);
			this.btnAddReserved.TabIndex = 7;
			this.btnAddReserved.Values.Text = "Add >>";
			this.btnAddReserved.Click += new System.EventHandler(this.btnAddReserved_Click);
			//
			// txtFreqMHz
			//
			this.txtFreqMHz.Location = new System.Drawing.Point(12, 66);
			this.txtFreqMHz.Name = "txtFreqMHz";
			this.txtFreqMHz.Size = new System.Drawing.Size(100, 24);
			this.txtFreqMHz.StateCommon.Back.Color1 = System.Drawing.Color.LightGray;
			this.txtFreqMHz.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
			this.txtFreqMHz.StateCommon.Border.Rounding = 5;
			this.txtFreqMHz.TabIndex = 4;
			//
			// kryptonLabel2
			//
			this.kryptonLabel2.Location = new System.Drawing.Point(12, 15);
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.Size = new System.Drawing.Size(177, 20);
			this.kryptonLabel2.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel2.TabIndex = 0;
			this.kryptonLabel2.Values.Text = "Manually Reserve Frequencies:";
			//
			// btnOK
			//
			this.btnOK.Location = new System.Drawing.Point(146, 368);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(90, 25);
			this.btnOK.TabIndex = 0;
			this.btnOK.Values.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.Location = new System.Drawing.Point(280, 368);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 25);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Values.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			// frmReserved
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gray;
			this.ClientSize = new System.Drawing.Size(517, 415);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.customPanel1);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReserved";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Silver;
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Reserved Frequencies";
			this.customPanel1.ResumeLayout(false);
			this.customPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
