/*
 * Lets the user choose which TV channels 2 to 69 are locked out, using the shared
 * DataGlobals.DTVLockoutChannels list as both input and output. The constructor builds the check
 * boxes, then ticks one box for each stored channel, using the channel number as an index into a
 * lookup array. OK rebuilds the shared list from the ticked boxes, tells the intermod spectrum
 * chart to update its lockout regions and queues a redraw on the main UI context. Cancel closes
 * the form and leaves the shared list unchanged. One CheckedChanged handler, shared by every box,
 * turns a ticked label red and an unticked one white.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using CalvaTro;
using ChartsNAN;


namespace TortaLix
{
	/// <summary>
	/// Krypton-styled dialog that holds one check box for each channel from 2 to 69, split into a
	/// VHF group and a UHF group.
	/// </summary>
	public class frmLockoutDTVChannels : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Receives the in-range DTVChannel objects read from the shared list when the form is
        /// built.
        /// </summary>
        private System.Collections.ArrayList m_arrDTVLockoutChannels;

        /// <summary>
        /// Maps a channel number to its check box, so that m_aoCheckBoxes[n] is the box for channel
        /// n. Slots 0 and 1 are null because there are no boxes for those channels.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox[]  m_aoCheckBoxes;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Panel docked at the top that holds the explanatory labels, the link label and both
        /// channel groups.
        /// </summary>
        private ControlsNAN.CustomPanel customPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel linkFCCTVDatabaseQuery;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.GroupBox grpUHFChannels;
        /// <summary>
        /// Check boxes for channels 14 to 69, placed inside grpUHFChannels.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_69;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_68;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_67;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_66;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_65;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_64;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_63;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_62;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_61;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_60;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_59;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_58;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_57;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_56;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_55;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_54;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_53;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_52;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_51;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_50;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_49;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_48;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_47;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_46;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_45;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_44;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_43;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_42;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_41;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_40;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_39;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_38;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_37;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_36;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_35;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_34;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_33;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_32;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_31;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_30;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_29;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_28;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_27;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_26;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_25;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_24;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_23;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_22;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_21;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_20;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_19;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_18;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_17;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_16;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_15;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_14;
        private System.Windows.Forms.GroupBox grpVHFChannels;
        /// <summary>
        /// Check boxes for channels 2 to 13, placed inside grpVHFChannels.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_13;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_12;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_11;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_10;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_09;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_08;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_07;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_06;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_05;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_04;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_03;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkChannel_02;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnOK;

		/// <summary>
		/// The form's state starts as a copy of the global lockout list, so reopening the dialog
		/// shows what was last saved with OK.
		/// </summary>
		public frmLockoutDTVChannels()
		{
			// Must run first because it creates the check boxes that the array below refers to.
			// Any earlier, and every array slot would hold null.
			InitializeComponent();

            m_arrDTVLockoutChannels = new ArrayList();
            m_arrDTVLockoutChannels.Clear();

            // Seventy slots make indexes 0 to 69 valid, so a channel number can be used directly
            // as the index without an offset. For example, channel 37 reads m_aoCheckBoxes[37],
            // which is chkChannel_37.
            m_aoCheckBoxes                         = new KryptonCheckBox[70];
            m_aoCheckBoxes[ 0] = null;
            m_aoCheckBoxes[ 1] = null;
            m_aoCheckBoxes[ 2] = chkChannel_02;
            m_aoCheckBoxes[ 3] = chkChannel_03;
            m_aoCheckBoxes[ 4] = chkChannel_04;
            m_aoCheckBoxes[ 5] = chkChannel_05;
            m_aoCheckBoxes[ 6] = chkChannel_06;
            m_aoCheckBoxes[ 7] = chkChannel_07;
            m_aoCheckBoxes[ 8] = chkChannel_08;
            m_aoCheckBoxes[ 9] = chkChannel_09;
            m_aoCheckBoxes[10] = chkChannel_10;
            m_aoCheckBoxes[11] = chkChannel_11;
            m_aoCheckBoxes[12] = chkChannel_12;
            m_aoCheckBoxes[13] = chkChannel_13;
            m_aoCheckBoxes[14] = chkChannel_14;
            m_aoCheckBoxes[15] = chkChannel_15;
            m_aoCheckBoxes[16] = chkChannel_16;
            m_aoCheckBoxes[17] = chkChannel_17;
            m_aoCheckBoxes[18] = chkChannel_18;
            m_aoCheckBoxes[19] = chkChannel_19;
            m_aoCheckBoxes[20] = chkChannel_20;
            m_aoCheckBoxes[21] = chkChannel_21;
            m_aoCheckBoxes[22] = chkChannel_22;
            m_aoCheckBoxes[23] = chkChannel_23;
            m_aoCheckBoxes[24] = chkChannel_24;
            m_aoCheckBoxes[25] = chkChannel_25;
            m_aoCheckBoxes[26] = chkChannel_26;
            m_aoCheckBoxes[27] = chkChannel_27;
            m_aoCheckBoxes[28] = chkChannel_28;
            m_aoCheckBoxes[29] = chkChannel_29;
            m_aoCheckBoxes[30] = chkChannel_30;
            m_aoCheckBoxes[31] = chkChannel_31;
            m_aoCheckBoxes[32] = chkChannel_32;
            m_aoCheckBoxes[33] = chkChannel_33;
            m_aoCheckBoxes[34] = chkChannel_34;
            m_aoCheckBoxes[35] = chkChannel_35;
            m_aoCheckBoxes[36] = chkChannel_36;
            m_aoCheckBoxes[37] = chkChannel_37;
            m_aoCheckBoxes[38] = chkChannel_38;
            m_aoCheckBoxes[39] = chkChannel_39;
            m_aoCheckBoxes[40] = chkChannel_40;
            m_aoCheckBoxes[41] = chkChannel_41;
            m_aoCheckBoxes[42] = chkChannel_42;
            m_aoCheckBoxes[43] = chkChannel_43;
            m_aoCheckBoxes[44] = chkChannel_44;
            m_aoCheckBoxes[45] = chkChannel_45;
            m_aoCheckBoxes[46] = chkChannel_46;
            m_aoCheckBoxes[47] = chkChannel_47;
            m_aoCheckBoxes[48] = chkChannel_48;
            m_aoCheckBoxes[49] = chkChannel_49;
            m_aoCheckBoxes[50] = chkChannel_50;
            m_aoCheckBoxes[51] = chkChannel_51;
            m_aoCheckBoxes[52] = chkChannel_52;
            m_aoCheckBoxes[53] = chkChannel_53;
            m_aoCheckBoxes[54] = chkChannel_54;
            m_aoCheckBoxes[55] = chkChannel_55;
            m_aoCheckBoxes[56] = chkChannel_56;
            m_aoCheckBoxes[57] = chkChannel_57;
            m_aoCheckBoxes[58] = chkChannel_58;
            m_aoCheckBoxes[59] = chkChannel_59;
            m_aoCheckBoxes[60] = chkChannel_60;
            m_aoCheckBoxes[61] = chkChannel_61;
            m_aoCheckBoxes[62] = chkChannel_62;
            m_aoCheckBoxes[63] = chkChannel_63;
            m_aoCheckBoxes[64] = chkChannel_64;
            m_aoCheckBoxes[65] = chkChannel_65;
            m_aoCheckBoxes[66] = chkChannel_66;
            m_aoCheckBoxes[67] = chkChannel_67;
            m_aoCheckBoxes[68] = chkChannel_68;
            m_aoCheckBoxes[69] = chkChannel_69;

            // When the global list is empty, every box keeps its designer default: unticked with
            // white text.
            if( DataGlobals.DTVLockoutChannels.Count > 0 )
            {
                foreach( CalvaTro.DTVChannel c in DataGlobals.DTVLockoutChannels )
                {
                    // Only channels 2 to 69 have a box. This range check keeps the index inside
                    // the array and away from the null slots 0 and 1.
                    if( ( c.WhichChannel > 1 ) && ( c.WhichChannel < 70 ) )
                    {
                        m_arrDTVLockoutChannels.Add( c );
                        // If a channel appears twice in the global list, its box is simply ticked
                        // twice. Because OK writes one entry per ticked box, the duplicate
                        // disappears on the next save.
                        m_aoCheckBoxes[ c.WhichChannel ].Checked                         = true;
                        // Gives the label the same red that chkChannel_XXXX_CheckedChanged uses
                        // for ticked boxes.
                        m_aoCheckBoxes[ c.WhichChannel ].StateNormal.ShortText.Color1 = Color.Red;
                    }
                    else
                    {
                        // A channel outside 2 to 69 raises a Trace assertion failure, is not added
                        // and ticks no box.
                        Trace.Assert( false );
                    }
                }
            }
        }

        /// <summary>
        /// Commits the dialog: the shared list is replaced, not merged, with the current state of
        /// the boxes.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Clearing first means an unticked box removes its channel from the lockout list.
            DataGlobals.DTVLockoutChannels.Clear();
            // The loop runs from 2 to 69 to match the populated array slots, which leaves the list
            // in ascending channel order. For example, ticking 3, 14 and 51 gives the entries 3,
            // 14 and 51 in that order.
            for( int i = 2; i <= 69; i++ )
            {
                if( m_aoCheckBoxes[ i ].Checked )
                {
                    // A new DTVChannel is built from the index alone, so the objects that were in
                    // the list before are not carried over.
                    CalvaTro.DTVChannel c = new CalvaTro.DTVChannel( i );
                    DataGlobals.DTVLockoutChannels.Add( c );
                }
            }
            // Called after the list is rebuilt, so the chart computes its lockout regions from the
            // new selection.
            OurCharts.GetIntermodSpectrum.TheChart.UpdateChart_LockoutRegions( true );
            // Post queues FastRedrawEx_Pesgo on the main UI context with the chart's m_pesgo as
            // its state, so the redraw happens later instead of inside this click handler. The
            // cast to BasicTracesIW throws if the chart is of some other type.
            DataGlobals.OurMainUiContext.Post( UpdateGui.FastRedrawEx_Pesgo, ( (BasicTracesIW) OurCharts.GetIntermodSpectrum.TheChart ).m_pesgo );

            this.Hide();
            this.Close();        
        }

        /// <summary>
        /// Discards any box changes: the shared list is not touched and the form is closed.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Hide();
            this.Close();                    
        }

        /// <summary>
        /// Opens the station-list web page in the default browser through the shell.
        /// </summary>
        private void linkFCCTVDatabaseQuery_LinkClicked(object sender, System.EventArgs e)
        {
            try
            {
                Process.Start("http://www.dtv.gov/stationlist.htm");
            }
            catch( Exception pEx )
            {
                // If Process.Start fails, for example because no browser is associated with the
                // address, a warning box shows the exception message and the form stays open.
                KryptonMessageBox.Show(pEx.Message.ToString() + "...\n\n" + "No application is associated with the specified file for this operation (http://transition.fcc.gov/fcc-bin/audio/tvq.html).", "ERROR :: Internet Browser", MessageBoxButtons.OK, MessageBoxIcon.Warning);            
            }		
        }

        /// <summary>
        /// Handler shared by all 68 channel boxes, each wired to it in InitializeComponent. It
        /// works out which box changed from sender.
        /// </summary>
        private void chkChannel_XXXX_CheckedChanged(object sender, System.EventArgs e)
        {
            ComponentFactory.Krypton.Toolkit.KryptonCheckBox c = (ComponentFactory.Krypton.Toolkit.KryptonCheckBox)sender;

            if( c.Checked )
            {
                // Red marks a ticked channel, which stays visible at a glance because it is the
                // only coloured text among the white labels.
                c.StateNormal.ShortText.Color1 = Color.Red;
            }
            else
            {
                // White restores the label colour set in the designer.
                c.StateNormal.ShortText.Color1 = Color.White;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not during finalization,
			// because finalizers must not touch other managed objects.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always called, so the Krypton form can release its own resources on both paths.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.customPanel1 = new ControlsNAN.CustomPanel();
            this.linkFCCTVDatabaseQuery = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.grpUHFChannels = new System.Windows.Forms.GroupBox();
            this.chkChannel_69 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_68 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_67 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_66 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_65 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_64 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_63 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_62 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_61 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_60 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_59 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_58 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_57 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_56 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_55 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_54 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_53 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_52 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_51 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_50 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_49 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_48 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_47 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_46 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_45 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_44 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_43 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_42 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_41 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_40 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_39 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_38 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_37 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_36 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_35 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_34 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_33 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_32 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_31 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_30 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_29 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_28 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_27 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_26 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_25 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_24 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_23 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_22 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_21 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_20 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_19 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_18 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_17 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_16 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_15 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_14 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.grpVHFChannels = new System.Windows.Forms.GroupBox();
            this.chkChannel_13 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_12 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_11 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_10 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_09 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_08 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_07 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_06 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_05 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_04 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_03 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkChannel_02 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.customPanel1.SuspendLayout();
            this.grpUHFChannels.SuspendLayout();
            this.grpVHFChannels.SuspendLayout();
            this.SuspendLayout();
            // 
            // customPanel1
            // 
            this.customPanel1.BackColor = System.Drawing.Color.Gray;
            this.customPanel1.BorderColor = System.Drawing.Color.Gainsboro;
            this.customPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanel1.Controls.Add(this.linkFCCTVDatabaseQuery);
            this.customPanel1.Controls.Add(this.kryptonLabel5);
            this.customPanel1.Controls.Add(this.kryptonLabel4);
            this.customPanel1.Controls.Add(this.kryptonLabel3);
            this.customPanel1.Controls.Add(this.kryptonLabel2);
            this.customPanel1.Controls.Add(this.kryptonLabel1);
            this.customPanel1.Controls.Add(this.grpUHFChannels);
            this.customPanel1.Controls.Add(this.grpVHFChannels);
            this.customPanel1.Curvature = 20;
            this.customPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.customPanel1.Location = new System.Drawing.Point(0, 0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Padding = new System.Windows.Forms.Padding(20);
            this.customPanel1.Size = new System.Drawing.Size(853, 569);
            this.customPanel1.TabIndex = 2;
            // 
            // linkFCCTVDatabaseQuery
            // 
            this.linkFCCTVDatabaseQuery.Location = new System.Drawing.Point(453, 63);
            this.linkFCCTVDatabaseQuery.Name = "linkFCCTVDatabaseQuery";
            this.linkFCCTVDatabaseQuery.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.Orange;
            this.linkFCCTVDatabaseQuery.Size = new System.Drawing.Size(244, 18);
            this.linkFCCTVDatabaseQuery.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkFCCTVDatabaseQuery.TabIndex = 7;
            this.linkFCCTVDatabaseQuery.Values.Text = "List of All Full-Power Stations (Nationwide)";
            this.linkFCCTVDatabaseQuery.LinkClicked += new System.EventHandler(this.linkFCCTVDatabaseQuery_LinkClicked);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(24, 63);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(470, 20);
            this.kryptonLabel5.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel5.TabIndex = 6;
            this.kryptonLabel5.Values.Text = "are used in your area.  Here is a link to their site (http://www.dtv.gov/stationl" +
    "ist.htm):";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(139, 532);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(555, 20);
            this.kryptonLabel4.StateNormal.ShortText.Color1 = System.Drawing.Color.Orange;
            this.kryptonLabel4.TabIndex = 5;
            this.kryptonLabel4.Values.Text = "With the digital transmission signal, practically all of the 6 MHz allocated is u" +
    "sed by the broadcaster.";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(140, 515);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(574, 20);
            this.kryptonLabel3.StateNormal.ShortText.Color1 = System.Drawing.Color.Orange;
            this.kryptonLabel3.TabIndex = 4;
            this.kryptonLabel3.Values.Text = "NOTE: Channels in North America are allocated 6 MHz, whether they are analog (NT" +
    "SC) or digital (DTV).";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(24, 44);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(743, 20);
            this.kryptonLabel2.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel2.TabIndex = 3;
            this.kryptonLabel2.Values.Text = "local DTV stations that are broadcasting in your area.  The FCC maintains a datab" +
    "ase you may find helpful in determing which channels";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(24, 24);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(708, 20);
            this.kryptonLabel1.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel1.TabIndex = 2;
            this.kryptonLabel1.Values.Text = "Prior to performing a frequency coordination it may be desirable to lockout DTV s" +
    "tations.  Use the check boxes below to lockout";
            // 
            // grpUHFChannels
            // 
            this.grpUHFChannels.Controls.Add(this.chkChannel_69);
            this.grpUHFChannels.Controls.Add(this.chkChannel_68);
            this.grpUHFChannels.Controls.Add(this.chkChannel_67);
            this.grpUHFChannels.Controls.Add(this.chkChannel_66);
            this.grpUHFChannels.Controls.Add(this.chkChannel_65);
            this.grpUHFChannels.Controls.Add(this.chkChannel_64);
            this.grpUHFChannels.Controls.Add(this.chkChannel_63);
            this.grpUHFChannels.Controls.Add(this.chkChannel_62);
            this.grpUHFChannels.Controls.Add(this.chkChannel_61);
            this.grpUHFChannels.Controls.Add(this.chkChannel_60);
            this.grpUHFChannels.Controls.Add(this.chkChannel_59);
            this.grpUHFChannels.Controls.Add(this.chkChannel_58);
            this.grpUHFChannels.Controls.Add(this.chkChannel_57);
            this.grpUHFChannels.Controls.Add(this.chkChannel_56);
            this.grpUHFChannels.Controls.Add(this.chkChannel_55);
            this.grpUHFChannels.Controls.Add(this.chkChannel_54);
            this.grpUHFChannels.Controls.Add(this.chkChannel_53);
            this.grpUHFChannels.Controls.Add(this.chkChannel_52);
            this.grpUHFChannels.Controls.Add(this.chkChannel_51);
            this.grpUHFChannels.Controls.Add(this.chkChannel_50);
            this.grpUHFChannels.Controls.Add(this.chkChannel_49);
            this.grpUHFChannels.Controls.Add(this.chkChannel_48);
            this.grpUHFChannels.Controls.Add(this.chkChannel_47);
            this.grpUHFChannels.Controls.Add(this.chkChannel_46);
            this.grpUHFChannels.Controls.Add(this.chkChannel_45);
            this.grpUHFChannels.Controls.Add(this.chkChannel_44);
            this.grpUHFChannels.Controls.Add(this.chkChannel_43);
            this.grpUHFChannels.Controls.Add(this.chkChannel_42);
            this.grpUHFChannels.Controls.Add(this.chkChannel_41);
            this.grpUHFChannels.Controls.Add(this.chkChannel_40);
            this.grpUHFChannels.Controls.Add(this.chkChannel_39);
            this.grpUHFChannels.Controls.Add(this.chkChannel_38);
            this.grpUHFChannels.Controls.Add(this.chkChannel_37);
            this.grpUHFChannels.Controls.Add(this.chkChannel_36);
            this.grpUHFChannels.Controls.Add(this.chkChannel_35);
            this.grpUHFChannels.Controls.Add(this.chkChannel_34);
            this.grpUHFChannels.Controls.Add(this.chkChannel_33);
            this.grpUHFChannels.Controls.Add(this.chkChannel_32);
            this.grpUHFChannels.Controls.Add(this.chkChannel_31);
            this.grpUHFChannels.Controls.Add(this.chkChannel_30);
            this.grpUHFChannels.Controls.Add(this.chkChannel_29);
            this.grpUHFChannels.Controls.Add(this.chkChannel_28);
            this.grpUHFChannels.Controls.Add(this.chkChannel_27);
            this.grpUHFChannels.Controls.Add(this.chkChannel_26);
            this.grpUHFChannels.Controls.Add(this.chkChannel_25);
            this.grpUHFChannels.Controls.Add(this.chkChannel_24);
            this.grpUHFChannels.Controls.Add(this.chkChannel_23);
            this.grpUHFChannels.Controls.Add(this.chkChannel_22);
            this.grpUHFChannels.Controls.Add(this.chkChannel_21);
            this.grpUHFChannels.Controls.Add(this.chkChannel_20);
            this.grpUHFChannels.Controls.Add(this.chkChannel_19);
            this.grpUHFChannels.Controls.Add(this.chkChannel_18);
            this.grpUHFChannels.Controls.Add(this.chkChannel_17);
            this.grpUHFChannels.Controls.Add(this.chkChannel_16);
            this.grpUHFChannels.Controls.Add(this.chkChannel_15);
            this.grpUHFChannels.Controls.Add(this.chkChannel_14);
            this.grpUHFChannels.ForeColor = System.Drawing.Color.White;
            this.grpUHFChannels.Location = new System.Drawing.Point(210, 104);
            this.grpUHFChannels.Name = "grpUHFChannels";
            this.grpUHFChannels.Size = new System.Drawing.Size(620, 392);
            this.grpUHFChannels.TabIndex = 1;
            this.grpUHFChannels.TabStop = false;
            this.grpUHFChannels.Text = "UHF Channels";
            // 
            // chkChannel_69
            // 
            this.chkChannel_69.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_69.Location = new System.Drawing.Point(467, 354);
            this.chkChannel_69.Name = "chkChannel_69";
            this.chkChannel_69.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_69.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_69.TabIndex = 58;
            this.chkChannel_69.Text = "Ch 69 (800-806 MHz)";
            this.chkChannel_69.Values.Text = "Ch 69 (800-806 MHz)";
            this.chkChannel_69.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_68
            // 
            this.chkChannel_68.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_68.Location = new System.Drawing.Point(467, 329);
            this.chkChannel_68.Name = "chkChannel_68";
            this.chkChannel_68.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_68.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_68.TabIndex = 57;
            this.chkChannel_68.Text = "Ch 68 (794-800 MHz)";
            this.chkChannel_68.Values.Text = "Ch 68 (794-800 MHz)";
            this.chkChannel_68.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_67
            // 
            this.chkChannel_67.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_67.Location = new System.Drawing.Point(467, 304);
            this.chkChannel_67.Name = "chkChannel_67";
            this.chkChannel_67.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_67.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_67.TabIndex = 56;
            this.chkChannel_67.Text = "Ch 67 (788-794 MHz)";
            this.chkChannel_67.Values.Text = "Ch 67 (788-794 MHz)";
            this.chkChannel_67.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_66
            // 
            this.chkChannel_66.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_66.Location = new System.Drawing.Point(467, 279);
            this.chkChannel_66.Name = "chkChannel_66";
            this.chkChannel_66.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_66.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_66.TabIndex = 55;
            this.chkChannel_66.Text = "Ch 66 (782-788 MHz)";
            this.chkChannel_66.Values.Text = "Ch 66 (782-788 MHz)";
            this.chkChannel_66.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_65
            // 
            this.chkChannel_65.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_65.Location = new System.Drawing.Point(467, 254);
            this.chkChannel_65.Name = "chkChannel_65";
            this.chkChannel_65.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_65.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_65.TabIndex = 54;
            this.chkChannel_65.Text = "Ch 65 (776-782 MHz)";
            this.chkChannel_65.Values.Text = "Ch 65 (776-782 MHz)";
            this.chkChannel_65.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_64
            // 
            this.chkChannel_64.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_64.Location = new System.Drawing.Point(467, 229);
            this.chkChannel_64.Name = "chkChannel_64";
            this.chkChannel_64.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_64.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_64.TabIndex = 53;
            this.chkChannel_64.Text = "Ch 64 (770-776 MHz)";
            this.chkChannel_64.Values.Text = "Ch 64 (770-776 MHz)";
            this.chkChannel_64.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_63
            // 
            this.chkChannel_63.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_63.Location = new System.Drawing.Point(467, 204);
            this.chkChannel_63.Name = "chkChannel_63";
            this.chkChannel_63.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_63.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_63.TabIndex = 52;
            this.chkChannel_63.Text = "Ch 63 (764-770 MHz)";
            this.chkChannel_63.Values.Text = "Ch 63 (764-770 MHz)";
            this.chkChannel_63.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_62
            // 
            this.chkChannel_62.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_62.Location = new System.Drawing.Point(467, 179);
            this.chkChannel_62.Name = "chkChannel_62";
            this.chkChannel_62.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_62.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_62.TabIndex = 51;
            this.chkChannel_62.Text = "Ch 62 (758-764 MHz)";
            this.chkChannel_62.Values.Text = "Ch 62 (758-764 MHz)";
            this.chkChannel_62.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_61
            // 
            this.chkChannel_61.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_61.Location = new System.Drawing.Point(467, 154);
            this.chkChannel_61.Name = "chkChannel_61";
            this.chkChannel_61.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_61.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_61.TabIndex = 50;
            this.chkChannel_61.Text = "Ch 61 (752-758 MHz)";
            this.chkChannel_61.Values.Text = "Ch 61 (752-758 MHz)";
            this.chkChannel_61.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_60
            // 
            this.chkChannel_60.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_60.Location = new System.Drawing.Point(467, 129);
            this.chkChannel_60.Name = "chkChannel_60";
            this.chkChannel_60.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_60.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_60.TabIndex = 49;
            this.chkChannel_60.Text = "Ch 60 (746-752 MHz)";
            this.chkChannel_60.Values.Text = "Ch 60 (746-752 MHz)";
            this.chkChannel_60.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_59
            // 
            this.chkChannel_59.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_59.Location = new System.Drawing.Point(467, 104);
            this.chkChannel_59.Name = "chkChannel_59";
            this.chkChannel_59.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_59.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_59.TabIndex = 48;
            this.chkChannel_59.Text = "Ch 59 (740-746 MHz)";
            this.chkChannel_59.Values.Text = "Ch 59 (740-746 MHz)";
            this.chkChannel_59.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_58
            // 
            this.chkChannel_58.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_58.Location = new System.Drawing.Point(467, 79);
            this.chkChannel_58.Name = "chkChannel_58";
            this.chkChannel_58.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_58.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_58.TabIndex = 47;
            this.chkChannel_58.Text = "Ch 58 (734-740 MHz)";
            this.chkChannel_58.Values.Text = "Ch 58 (734-740 MHz)";
            this.chkChannel_58.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_57
            // 
            this.chkChannel_57.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_57.Location = new System.Drawing.Point(467, 54);
            this.chkChannel_57.Name = "chkChannel_57";
            this.chkChannel_57.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_57.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_57.TabIndex = 46;
            this.chkChannel_57.Text = "Ch 57 (728-734 MHz)";
            this.chkChannel_57.Values.Text = "Ch 57 (728-734 MHz)";
            this.chkChannel_57.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_56
            // 
            this.chkChannel_56.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_56.Location = new System.Drawing.Point(467, 29);
            this.chkChannel_56.Name = "chkChannel_56";
            this.chkChannel_56.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_56.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_56.TabIndex = 45;
            this.chkChannel_56.Text = "Ch 56 (722-728 MHz)";
            this.chkChannel_56.Values.Text = "Ch 56 (722-728 MHz)";
            this.chkChannel_56.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_55
            // 
            this.chkChannel_55.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_55.Location = new System.Drawing.Point(317, 354);
            this.chkChannel_55.Name = "chkChannel_55";
            this.chkChannel_55.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_55.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_55.TabIndex = 44;
            this.chkChannel_55.Text = "Ch 55 (716-722 MHz)";
            this.chkChannel_55.Values.Text = "Ch 55 (716-722 MHz)";
            this.chkChannel_55.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_54
            // 
            this.chkChannel_54.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_54.Location = new System.Drawing.Point(317, 329);
            this.chkChannel_54.Name = "chkChannel_54";
            this.chkChannel_54.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_54.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_54.TabIndex = 43;
            this.chkChannel_54.Text = "Ch 54 (710-716 MHz)";
            this.chkChannel_54.Values.Text = "Ch 54 (710-716 MHz)";
            this.chkChannel_54.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_53
            // 
            this.chkChannel_53.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_53.Location = new System.Drawing.Point(317, 304);
            this.chkChannel_53.Name = "chkChannel_53";
            this.chkChannel_53.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_53.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_53.TabIndex = 42;
            this.chkChannel_53.Text = "Ch 53 (704-710 MHz)";
            this.chkChannel_53.Values.Text = "Ch 53 (704-710 MHz)";
            this.chkChannel_53.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_52
            // 
            this.chkChannel_52.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_52.Location = new System.Drawing.Point(317, 279);
            this.chkChannel_52.Name = "chkChannel_52";
            this.chkChannel_52.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_52.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_52.TabIndex = 41;
            this.chkChannel_52.Text = "Ch 52 (698-704 MHz)";
            this.chkChannel_52.Values.Text = "Ch 52 (698-704 MHz)";
            this.chkChannel_52.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_51
            // 
            this.chkChannel_51.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_51.Location = new System.Drawing.Point(317, 254);
            this.chkChannel_51.Name = "chkChannel_51";
            this.chkChannel_51.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_51.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_51.TabIndex = 40;
            this.chkChannel_51.Text = "Ch 51 (692-698 MHz)";
            this.chkChannel_51.Values.Text = "Ch 51 (692-698 MHz)";
            this.chkChannel_51.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_50
            // 
            this.chkChannel_50.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_50.Location = new System.Drawing.Point(317, 229);
            this.chkChannel_50.Name = "chkChannel_50";
            this.chkChannel_50.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_50.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_50.TabIndex = 39;
            this.chkChannel_50.Text = "Ch 50 (686-692 MHz)";
            this.chkChannel_50.Values.Text = "Ch 50 (686-692 MHz)";
            this.chkChannel_50.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_49
            // 
            this.chkChannel_49.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_49.Location = new System.Drawing.Point(317, 204);
            this.chkChannel_49.Name = "chkChannel_49";
            this.chkChannel_49.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_49.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_49.TabIndex = 38;
            this.chkChannel_49.Text = "Ch 49 (680-686 MHz)";
            this.chkChannel_49.Values.Text = "Ch 49 (680-686 MHz)";
            this.chkChannel_49.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_48
            // 
            this.chkChannel_48.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_48.Location = new System.Drawing.Point(317, 179);
            this.chkChannel_48.Name = "chkChannel_48";
            this.chkChannel_48.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_48.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_48.TabIndex = 37;
            this.chkChannel_48.Text = "Ch 48 (674-680 MHz)";
            this.chkChannel_48.Values.Text = "Ch 48 (674-680 MHz)";
            this.chkChannel_48.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_47
            // 
            this.chkChannel_47.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_47.Location = new System.Drawing.Point(317, 154);
            this.chkChannel_47.Name = "chkChannel_47";
            this.chkChannel_47.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_47.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_47.TabIndex = 36;
            this.chkChannel_47.Text = "Ch 47 (668-674 MHz)";
            this.chkChannel_47.Values.Text = "Ch 47 (668-674 MHz)";
            this.chkChannel_47.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_46
            // 
            this.chkChannel_46.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_46.Location = new System.Drawing.Point(317, 129);
            this.chkChannel_46.Name = "chkChannel_46";
            this.chkChannel_46.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_46.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_46.TabIndex = 35;
            this.chkChannel_46.Text = "Ch 46 (662-668 MHz)";
            this.chkChannel_46.Values.Text = "Ch 46 (662-668 MHz)";
            this.chkChannel_46.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_45
            // 
            this.chkChannel_45.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_45.Location = new System.Drawing.Point(317, 104);
            this.chkChannel_45.Name = "chkChannel_45";
            this.chkChannel_45.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_45.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_45.TabIndex = 34;
            this.chkChannel_45.Text = "Ch 45 (656-662 MHz)";
            this.chkChannel_45.Values.Text = "Ch 45 (656-662 MHz)";
            this.chkChannel_45.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_44
            // 
            this.chkChannel_44.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_44.Location = new System.Drawing.Point(317, 79);
            this.chkChannel_44.Name = "chkChannel_44";
            this.chkChannel_44.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_44.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_44.TabIndex = 33;
            this.chkChannel_44.Text = "Ch 44 (650-656 MHz)";
            this.chkChannel_44.Values.Text = "Ch 44 (650-656 MHz)";
            this.chkChannel_44.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_43
            // 
            this.chkChannel_43.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_43.Location = new System.Drawing.Point(317, 54);
            this.chkChannel_43.Name = "chkChannel_43";
            this.chkChannel_43.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_43.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_43.TabIndex = 32;
            this.chkChannel_43.Text = "Ch 43 (644-650 MHz)";
            this.chkChannel_43.Values.Text = "Ch 43 (644-650 MHz)";
            this.chkChannel_43.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_42
            // 
            this.chkChannel_42.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_42.Location = new System.Drawing.Point(317, 29);
            this.chkChannel_42.Name = "chkChannel_42";
            this.chkChannel_42.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_42.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_42.TabIndex = 31;
            this.chkChannel_42.Text = "Ch 42 (638-644 MHz)";
            this.chkChannel_42.Values.Text = "Ch 42 (638-644 MHz)";
            this.chkChannel_42.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_41
            // 
            this.chkChannel_41.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_41.Location = new System.Drawing.Point(167, 354);
            this.chkChannel_41.Name = "chkChannel_41";
            this.chkChannel_41.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_41.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_41.TabIndex = 30;
            this.chkChannel_41.Text = "Ch 41 (632-638 MHz)";
            this.chkChannel_41.Values.Text = "Ch 41 (632-638 MHz)";
            this.chkChannel_41.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_40
            // 
            this.chkChannel_40.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_40.Location = new System.Drawing.Point(167, 329);
            this.chkChannel_40.Name = "chkChannel_40";
            this.chkChannel_40.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_40.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_40.TabIndex = 29;
            this.chkChannel_40.Text = "Ch 40 (626-632 MHz)";
            this.chkChannel_40.Values.Text = "Ch 40 (626-632 MHz)";
            this.chkChannel_40.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_39
            // 
            this.chkChannel_39.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_39.Location = new System.Drawing.Point(167, 304);
            this.chkChannel_39.Name = "chkChannel_39";
            this.chkChannel_39.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_39.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_39.TabIndex = 28;
            this.chkChannel_39.Text = "Ch 39 (620-626 MHz)";
            this.chkChannel_39.Values.Text = "Ch 39 (620-626 MHz)";
            this.chkChannel_39.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_38
            // 
            this.chkChannel_38.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_38.Location = new System.Drawing.Point(167, 279);
            this.chkChannel_38.Name = "chkChannel_38";
            this.chkChannel_38.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_38.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_38.TabIndex = 27;
            this.chkChannel_38.Text = "Ch 38 (614-620 MHz)";
            this.chkChannel_38.Values.Text = "Ch 38 (614-620 MHz)";
            this.chkChannel_38.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_37
            // 
            this.chkChannel_37.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_37.Location = new System.Drawing.Point(167, 254);
            this.chkChannel_37.Name = "chkChannel_37";
            this.chkChannel_37.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_37.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_37.TabIndex = 26;
            this.chkChannel_37.Text = "Ch 37 (608-614 MHz)";
            this.chkChannel_37.Values.Text = "Ch 37 (608-614 MHz)";
            this.chkChannel_37.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_36
            // 
            this.chkChannel_36.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_36.Location = new System.Drawing.Point(167, 229);
            this.chkChannel_36.Name = "chkChannel_36";
            this.chkChannel_36.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_36.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_36.TabIndex = 25;
            this.chkChannel_36.Text = "Ch 36 (602-608 MHz)";
            this.chkChannel_36.Values.Text = "Ch 36 (602-608 MHz)";
            this.chkChannel_36.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_35
            // 
            this.chkChannel_35.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_35.Location = new System.Drawing.Point(167, 204);
            this.chkChannel_35.Name = "chkChannel_35";
            this.chkChannel_35.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_35.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_35.TabIndex = 24;
            this.chkChannel_35.Text = "Ch 35 (596-602 MHz)";
            this.chkChannel_35.Values.Text = "Ch 35 (596-602 MHz)";
            this.chkChannel_35.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_34
            // 
            this.chkChannel_34.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_34.Location = new System.Drawing.Point(167, 179);
            this.chkChannel_34.Name = "chkChannel_34";
            this.chkChannel_34.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_34.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_34.TabIndex = 23;
            this.chkChannel_34.Text = "Ch 34 (590-596 MHz)";
            this.chkChannel_34.Values.Text = "Ch 34 (590-596 MHz)";
            this.chkChannel_34.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_33
            // 
            this.chkChannel_33.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_33.Location = new System.Drawing.Point(167, 154);
            this.chkChannel_33.Name = "chkChannel_33";
            this.chkChannel_33.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_33.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_33.TabIndex = 22;
            this.chkChannel_33.Text = "Ch 33 (584-590 MHz)";
            this.chkChannel_33.Values.Text = "Ch 33 (584-590 MHz)";
            this.chkChannel_33.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_32
            // 
            this.chkChannel_32.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_32.Location = new System.Drawing.Point(167, 129);
            this.chkChannel_32.Name = "chkChannel_32";
            this.chkChannel_32.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_32.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_32.TabIndex = 21;
            this.chkChannel_32.Text = "Ch 32 (578-584 MHz)";
            this.chkChannel_32.Values.Text = "Ch 32 (578-584 MHz)";
            this.chkChannel_32.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_31
            // 
            this.chkChannel_31.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_31.Location = new System.Drawing.Point(167, 104);
            this.chkChannel_31.Name = "chkChannel_31";
            this.chkChannel_31.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_31.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_31.TabIndex = 20;
            this.chkChannel_31.Text = "Ch 31 (572-578 MHz)";
            this.chkChannel_31.Values.Text = "Ch 31 (572-578 MHz)";
            this.chkChannel_31.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_30
            // 
            this.chkChannel_30.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_30.Location = new System.Drawing.Point(167, 79);
            this.chkChannel_30.Name = "chkChannel_30";
            this.chkChannel_30.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_30.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_30.TabIndex = 19;
            this.chkChannel_30.Text = "Ch 30 (566-572 MHz)";
            this.chkChannel_30.Values.Text = "Ch 30 (566-572 MHz)";
            this.chkChannel_30.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_29
            // 
            this.chkChannel_29.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_29.Location = new System.Drawing.Point(167, 54);
            this.chkChannel_29.Name = "chkChannel_29";
            this.chkChannel_29.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_29.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_29.TabIndex = 18;
            this.chkChannel_29.Text = "Ch 29 (560-566 MHz)";
            this.chkChannel_29.Values.Text = "Ch 29 (560-566 MHz)";
            this.chkChannel_29.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_28
            // 
            this.chkChannel_28.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_28.Location = new System.Drawing.Point(167, 29);
            this.chkChannel_28.Name = "chkChannel_28";
            this.chkChannel_28.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_28.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_28.TabIndex = 17;
            this.chkChannel_28.Text = "Ch 28 (554-560 MHz)";
            this.chkChannel_28.Values.Text = "Ch 28 (554-560 MHz)";
            this.chkChannel_28.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_27
            // 
            this.chkChannel_27.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_27.Location = new System.Drawing.Point(17, 354);
            this.chkChannel_27.Name = "chkChannel_27";
            this.chkChannel_27.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_27.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_27.TabIndex = 16;
            this.chkChannel_27.Text = "Ch 27 (548-554 MHz)";
            this.chkChannel_27.Values.Text = "Ch 27 (548-554 MHz)";
            this.chkChannel_27.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_26
            // 
            this.chkChannel_26.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_26.Location = new System.Drawing.Point(17, 329);
            this.chkChannel_26.Name = "chkChannel_26";
            this.chkChannel_26.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_26.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_26.TabIndex = 15;
            this.chkChannel_26.Text = "Ch 26 (542-548 MHz)";
            this.chkChannel_26.Values.Text = "Ch 26 (542-548 MHz)";
            this.chkChannel_26.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_25
            // 
            this.chkChannel_25.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_25.Location = new System.Drawing.Point(17, 304);
            this.chkChannel_25.Name = "chkChannel_25";
            this.chkChannel_25.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_25.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_25.TabIndex = 14;
            this.chkChannel_25.Text = "Ch 25 (536-542 MHz)";
            this.chkChannel_25.Values.Text = "Ch 25 (536-542 MHz)";
            this.chkChannel_25.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_24
            // 
            this.chkChannel_24.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_24.Location = new System.Drawing.Point(17, 279);
            this.chkChannel_24.Name = "chkChannel_24";
            this.chkChannel_24.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_24.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_24.TabIndex = 13;
            this.chkChannel_24.Text = "Ch 24 (530-536 MHz)";
            this.chkChannel_24.Values.Text = "Ch 24 (530-536 MHz)";
            this.chkChannel_24.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_23
            // 
            this.chkChannel_23.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_23.Location = new System.Drawing.Point(17, 254);
            this.chkChannel_23.Name = "chkChannel_23";
            this.chkChannel_23.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_23.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_23.TabIndex = 12;
            this.chkChannel_23.Text = "Ch 23 (524-530 MHz)";
            this.chkChannel_23.Values.Text = "Ch 23 (524-530 MHz)";
            this.chkChannel_23.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_22
            // 
            this.chkChannel_22.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_22.Location = new System.Drawing.Point(17, 229);
            this.chkChannel_22.Name = "chkChannel_22";
            this.chkChannel_22.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_22.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_22.TabIndex = 11;
            this.chkChannel_22.Text = "Ch 22 (518-524 MHz)";
            this.chkChannel_22.Values.Text = "Ch 22 (518-524 MHz)";
            this.chkChannel_22.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_21
            // 
            this.chkChannel_21.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_21.Location = new System.Drawing.Point(17, 204);
            this.chkChannel_21.Name = "chkChannel_21";
            this.chkChannel_21.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_21.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_21.TabIndex = 10;
            this.chkChannel_21.Text = "Ch 21 (512-518 MHz)";
            this.chkChannel_21.Values.Text = "Ch 21 (512-518 MHz)";
            this.chkChannel_21.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_20
            // 
            this.chkChannel_20.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_20.Location = new System.Drawing.Point(17, 179);
            this.chkChannel_20.Name = "chkChannel_20";
            this.chkChannel_20.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_20.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_20.TabIndex = 9;
            this.chkChannel_20.Text = "Ch 20 (506-512 MHz)";
            this.chkChannel_20.Values.Text = "Ch 20 (506-512 MHz)";
            this.chkChannel_20.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_19
            // 
            this.chkChannel_19.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_19.Location = new System.Drawing.Point(17, 154);
            this.chkChannel_19.Name = "chkChannel_19";
            this.chkChannel_19.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_19.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_19.TabIndex = 8;
            this.chkChannel_19.Text = "Ch 19 (500-506 MHz)";
            this.chkChannel_19.Values.Text = "Ch 19 (500-506 MHz)";
            this.chkChannel_19.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_18
            // 
            this.chkChannel_18.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_18.Location = new System.Drawing.Point(17, 129);
            this.chkChannel_18.Name = "chkChannel_18";
            this.chkChannel_18.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_18.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_18.TabIndex = 7;
            this.chkChannel_18.Text = "Ch 18 (494-500 MHz)";
            this.chkChannel_18.Values.Text = "Ch 18 (494-500 MHz)";
            this.chkChannel_18.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_17
            // 
            this.chkChannel_17.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_17.Location = new System.Drawing.Point(17, 104);
            this.chkChannel_17.Name = "chkChannel_17";
            this.chkChannel_17.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_17.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_17.TabIndex = 6;
            this.chkChannel_17.Text = "Ch 17 (488-494 MHz)";
            this.chkChannel_17.Values.Text = "Ch 17 (488-494 MHz)";
            this.chkChannel_17.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_16
            // 
            this.chkChannel_16.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_16.Location = new System.Drawing.Point(17, 79);
            this.chkChannel_16.Name = "chkChannel_16";
            this.chkChannel_16.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_16.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_16.TabIndex = 5;
            this.chkChannel_16.Text = "Ch 16 (482-488 MHz)";
            this.chkChannel_16.Values.Text = "Ch 16 (482-488 MHz)";
            this.chkChannel_16.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_15
            // 
            this.chkChannel_15.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_15.Location = new System.Drawing.Point(17, 54);
            this.chkChannel_15.Name = "chkChannel_15";
            this.chkChannel_15.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_15.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_15.TabIndex = 4;
            this.chkChannel_15.Text = "Ch 15 (476-482 MHz)";
            this.chkChannel_15.Values.Text = "Ch 15 (476-482 MHz)";
            this.chkChannel_15.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_14
            // 
            this.chkChannel_14.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_14.Location = new System.Drawing.Point(17, 29);
            this.chkChannel_14.Name = "chkChannel_14";
            this.chkChannel_14.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_14.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_14.TabIndex = 3;
            this.chkChannel_14.Text = "Ch 14 (470-476 MHz)";
            this.chkChannel_14.Values.Text = "Ch 14 (470-476 MHz)";
            this.chkChannel_14.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // grpVHFChannels
            // 
            this.grpVHFChannels.Controls.Add(this.chkChannel_13);
            this.grpVHFChannels.Controls.Add(this.chkChannel_12);
            this.grpVHFChannels.Controls.Add(this.chkChannel_11);
            this.grpVHFChannels.Controls.Add(this.chkChannel_10);
            this.grpVHFChannels.Controls.Add(this.chkChannel_09);
            this.grpVHFChannels.Controls.Add(this.chkChannel_08);
            this.grpVHFChannels.Controls.Add(this.chkChannel_07);
            this.grpVHFChannels.Controls.Add(this.chkChannel_06);
            this.grpVHFChannels.Controls.Add(this.chkChannel_05);
            this.grpVHFChannels.Controls.Add(this.chkChannel_04);
            this.grpVHFChannels.Controls.Add(this.chkChannel_03);
            this.grpVHFChannels.Controls.Add(this.chkChannel_02);
            this.grpVHFChannels.ForeColor = System.Drawing.Color.White;
            this.grpVHFChannels.Location = new System.Drawing.Point(21, 104);
            this.grpVHFChannels.Name = "grpVHFChannels";
            this.grpVHFChannels.Size = new System.Drawing.Size(171, 348);
            this.grpVHFChannels.TabIndex = 0;
            this.grpVHFChannels.TabStop = false;
            this.grpVHFChannels.Text = "VHF Channels";
            // 
            // chkChannel_13
            // 
            this.chkChannel_13.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_13.Location = new System.Drawing.Point(17, 304);
            this.chkChannel_13.Name = "chkChannel_13";
            this.chkChannel_13.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_13.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_13.TabIndex = 10;
            this.chkChannel_13.Text = "Ch 13 (210-216 MHz)";
            this.chkChannel_13.Values.Text = "Ch 13 (210-216 MHz)";
            this.chkChannel_13.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_12
            // 
            this.chkChannel_12.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_12.Location = new System.Drawing.Point(17, 279);
            this.chkChannel_12.Name = "chkChannel_12";
            this.chkChannel_12.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_12.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_12.TabIndex = 9;
            this.chkChannel_12.Text = "Ch 12 (204-210 MHz)";
            this.chkChannel_12.Values.Text = "Ch 12 (204-210 MHz)";
            this.chkChannel_12.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_11
            // 
            this.chkChannel_11.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_11.Location = new System.Drawing.Point(17, 254);
            this.chkChannel_11.Name = "chkChannel_11";
            this.chkChannel_11.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_11.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_11.TabIndex = 2;
            this.chkChannel_11.Text = "Ch 11 (198-204 MHz)";
            this.chkChannel_11.Values.Text = "Ch 11 (198-204 MHz)";
            this.chkChannel_11.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_10
            // 
            this.chkChannel_10.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_10.Location = new System.Drawing.Point(17, 229);
            this.chkChannel_10.Name = "chkChannel_10";
            this.chkChannel_10.Size = new System.Drawing.Size(139, 20);
            this.chkChannel_10.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_10.TabIndex = 8;
            this.chkChannel_10.Text = "Ch 10 (192-198 MHz)";
            this.chkChannel_10.Values.Text = "Ch 10 (192-198 MHz)";
            this.chkChannel_10.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_09
            // 
            this.chkChannel_09.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_09.Location = new System.Drawing.Point(17, 204);
            this.chkChannel_09.Name = "chkChannel_09";
            this.chkChannel_09.Size = new System.Drawing.Size(133, 20);
            this.chkChannel_09.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_09.TabIndex = 7;
            this.chkChannel_09.Text = "Ch 9 (186-192 MHz)";
            this.chkChannel_09.Values.Text = "Ch 9 (186-192 MHz)";
            this.chkChannel_09.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_08
            // 
            this.chkChannel_08.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_08.Location = new System.Drawing.Point(17, 179);
            this.chkChannel_08.Name = "chkChannel_08";
            this.chkChannel_08.Size = new System.Drawing.Size(133, 20);
            this.chkChannel_08.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_08.TabIndex = 6;
            this.chkChannel_08.Text = "Ch 8 (180-186 MHz)";
            this.chkChannel_08.Values.Text = "Ch 8 (180-186 MHz)";
            this.chkChannel_08.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_07
            // 
            this.chkChannel_07.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_07.Location = new System.Drawing.Point(17, 154);
            this.chkChannel_07.Name = "chkChannel_07";
            this.chkChannel_07.Size = new System.Drawing.Size(133, 20);
            this.chkChannel_07.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_07.TabIndex = 5;
            this.chkChannel_07.Text = "Ch 7 (174-180 MHz)";
            this.chkChannel_07.Values.Text = "Ch 7 (174-180 MHz)";
            this.chkChannel_07.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_06
            // 
            this.chkChannel_06.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_06.Location = new System.Drawing.Point(17, 129);
            this.chkChannel_06.Name = "chkChannel_06";
            this.chkChannel_06.Size = new System.Drawing.Size(119, 20);
            this.chkChannel_06.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_06.TabIndex = 4;
            this.chkChannel_06.Text = "Ch 6 (82-88 MHz)";
            this.chkChannel_06.Values.Text = "Ch 6 (82-88 MHz)";
            this.chkChannel_06.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_05
            // 
            this.chkChannel_05.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_05.Location = new System.Drawing.Point(17, 104);
            this.chkChannel_05.Name = "chkChannel_05";
            this.chkChannel_05.Size = new System.Drawing.Size(119, 20);
            this.chkChannel_05.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_05.TabIndex = 3;
            this.chkChannel_05.Text = "Ch 5 (76-82 MHz)";
            this.chkChannel_05.Values.Text = "Ch 5 (76-82 MHz)";
            this.chkChannel_05.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_04
            // 
            this.chkChannel_04.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_04.Location = new System.Drawing.Point(17, 79);
            this.chkChannel_04.Name = "chkChannel_04";
            this.chkChannel_04.Size = new System.Drawing.Size(119, 20);
            this.chkChannel_04.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_04.TabIndex = 2;
            this.chkChannel_04.Text = "Ch 4 (66-72 MHz)";
            this.chkChannel_04.Values.Text = "Ch 4 (66-72 MHz)";
            this.chkChannel_04.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_03
            // 
            this.chkChannel_03.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_03.Location = new System.Drawing.Point(17, 54);
            this.chkChannel_03.Name = "chkChannel_03";
            this.chkChannel_03.Size = new System.Drawing.Size(119, 20);
            this.chkChannel_03.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_03.TabIndex = 1;
            this.chkChannel_03.Text = "Ch 3 (60-66 MHz)";
            this.chkChannel_03.Values.Text = "Ch 3 (60-66 MHz)";
            this.chkChannel_03.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // chkChannel_02
            // 
            this.chkChannel_02.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkChannel_02.Location = new System.Drawing.Point(17, 29);
            this.chkChannel_02.Name = "chkChannel_02";
            this.chkChannel_02.Size = new System.Drawing.Size(119, 20);
            this.chkChannel_02.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.chkChannel_02.TabIndex = 0;
            this.chkChannel_02.Text = "Ch 2 (54-60 MHz)";
            this.chkChannel_02.Values.Text = "Ch 2 (54-60 MHz)";
            this.chkChannel_02.CheckedChanged += new System.EventHandler(this.chkChannel_XXXX_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(407, 591);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(283, 591);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.TabIndex = 6;
            this.btnOK.Values.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmLockoutDTVChannels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(853, 639);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.customPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLockoutDTVChannels";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Black;
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lockout DTV Channels";
            this.customPanel1.ResumeLayout(false);
            this.customPanel1.PerformLayout();
            this.grpUHFChannels.ResumeLayout(false);
            this.grpUHFChannels.PerformLayout();
            this.grpVHFChannels.ResumeLayout(false);
            this.grpVHFChannels.PerformLayout();
            this.ResumeLayout(false);

        }
				#endregion
    }
}
