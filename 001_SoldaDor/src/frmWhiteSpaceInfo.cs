/*
 * Shows the white space regions and a regular frequency set in two grids, and draws the white
 * space regions onto a PDF page. The form's constructor builds the designer controls, sets up the
 * grid columns and replaces the shared static PDF document with a new one carrying title metadata.
 * The grids are filled on Load from global data, so they show the values as they stand when the
 * form is displayed. PdfText_WhiteSpace writes one text row per region inside a box whose height
 * grows with the number of regions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ChartsNAN;
using CalvaTro;
using DevicesNAN;
using GridCtrl;

namespace SoldaDor
{
    public class frmWhiteSpaceInfo : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Static and shared by all instances: each construction of the form replaces it with a new
        /// empty document, so any pages added to an earlier one are no longer reachable here.
        /// </summary>
        internal static PdfSharp.Pdf.PdfDocument m_PdfDocument;//master document tho save pdf file

        private System.ComponentModel.IContainer components;
        private GridCtrl.GlacialList gridTransmitters;
        private GridCtrl.GlacialList gridWhiteSpaces;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private CodeVendor.Controls.Grouper grouper1;
        private CodeVendor.Controls.Grouper grouper2;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;

        //---------------------------------------------------------------------------
        /// <summary> 
        /// Constructor
        /// </summary>
        public frmWhiteSpaceInfo()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates the grid controls; they are passed
            // by ref, so Init may replace the field's reference.
            WhitespaceGrid.Init(ref gridWhiteSpaces);
            TransmittersGrid.Init(ref gridTransmitters);

            m_PdfDocument = new PdfSharp.Pdf.PdfDocument();
            m_PdfDocument.Info.Title = "White Space Information";
            m_PdfDocument.Info.Author = "Clear Waves -- Sample Labs";
            m_PdfDocument.Info.Subject = "";
            m_PdfDocument.Info.Keywords = "";
        }

        //---------------------------------------------------------------------------
        private void frmWhiteSpaceInfo_Load(object sender, EventArgs e)
        {
            // Filled here rather than in the constructor, so the grids reflect the global region
            // list and frequency set at the moment the form is shown.
            WhitespaceGrid.UpdateGridWhiteSpaces(gridWhiteSpaces, DeviceProps.OurWhiteSpaceRegions);
            TransmittersGrid.UpdateGridRegularFrequencySet(gridTransmitters, DataGlobals.RegularFreqSet, false);
        }
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GridCtrl.GLColumn glColumn3 = new GridCtrl.GLColumn();
            GridCtrl.GLColumn glColumn4 = new GridCtrl.GLColumn();
            GridCtrl.GLColumn glColumn5 = new GridCtrl.GLColumn();
            GridCtrl.GLColumn glColumn6 = new GridCtrl.GLColumn();
            GridCtrl.GLColumn glColumn7 = new GridCtrl.GLColumn();
            GridCtrl.GLColumn glColumn8 = new GridCtrl.GLColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWhiteSpaceInfo));
            this.gridTransmitters = new GridCtrl.GlacialList();
            this.gridWhiteSpaces = new GridCtrl.GlacialList();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grouper1 = new CodeVendor.Controls.Grouper();
            this.grouper2 = new CodeVendor.Controls.Grouper();
            this.kryptonManager1 = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grouper1.SuspendLayout();
            this.grouper2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridTransmitters
            // 
            this.gridTransmitters.AllowColumnResize = true;
            this.gridTransmitters.AllowMultiselect = false;
            this.gridTransmitters.AlternateBackground = System.Drawing.Color.Silver;
            this.gridTransmitters.AlternatingColors = true;
            this.gridTransmitters.AutoHeight = true;
            this.gridTransmitters.BackColor = System.Drawing.Color.Gainsboro;
            this.gridTransmitters.BackgroundStretchToFit = true;
            glColumn3.ActivatedEmbeddedType = GridCtrl.GLActivatedEmbeddedTypes.None;
            glColumn3.CheckBoxes = false;
            glColumn3.ImageIndex = -1;
            glColumn3.Name = "colFrequency";
            glColumn3.NumericSort = false;
            glColumn3.Text = "Frequency Set";
            glColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn3.Width = 200;
            glColumn4.ActivatedEmbeddedType = GridCtrl.GLActivatedEmbeddedTypes.None;
            glColumn4.CheckBoxes = false;
            glColumn4.ImageIndex = -1;
            glColumn4.Name = "colChBand";
            glColumn4.NumericSort = false;
            glColumn4.Text = "Band [Total]";
            glColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn4.Width = 140;
            glColumn5.ActivatedEmbeddedType = GridCtrl.GLActivatedEmbeddedTypes.None;
            glColumn5.CheckBoxes = false;
            glColumn5.ImageIndex = -1;
            glColumn5.Name = "colDesc";
            glColumn5.NumericSort = false;
            glColumn5.Text = "";
            glColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn5.Width = 0;
            this.gridTransmitters.Columns.AddRange(new GridCtrl.GLColumn[] {
            glColumn3,
            glColumn4,
            glColumn5});
            this.gridTransmitters.ControlStyle = GridCtrl.GLControlStyles.SuperFlat;
            this.gridTransmitters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTransmitters.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.gridTransmitters.ForeColor = System.Drawing.Color.White;
            this.gridTransmitters.FullRowSelect = true;
            this.gridTransmitters.GridColor = System.Drawing.Color.Black;
            this.gridTransmitters.GridLines = GridCtrl.GLGridLines.gridBoth;
            this.gridTransmitters.GridLineStyle = GridCtrl.GLGridLineStyles.gridSolid;
            this.gridTransmitters.GridTypes = GridCtrl.GLGridTypes.gridOnExists;
            this.gridTransmitters.HeaderHeight = 22;
            this.gridTransmitters.HeaderVisible = true;
            this.gridTransmitters.HeaderWordWrap = false;
            this.gridTransmitters.HotColumnTracking = false;
            this.gridTransmitters.HotItemTracking = false;
            this.gridTransmitters.HotTrackingColor = System.Drawing.Color.LightGray;
            this.gridTransmitters.HoverEvents = false;
            this.gridTransmitters.HoverTime = 1;
            this.gridTransmitters.ImageList = null;
            this.gridTransmitters.ItemHeight = 20;
            this.gridTransmitters.ItemWordWrap = false;
            this.gridTransmitters.Location = new System.Drawing.Point(20, 20);
            this.gridTransmitters.MouseSelectedIndex = 0;
            this.gridTransmitters.Name = "gridTransmitters";
            this.gridTransmitters.Selectable = false;
            this.gridTransmitters.SelectedTextColor = System.Drawing.Color.White;
            this.gridTransmitters.SelectionColor = System.Drawing.Color.DarkBlue;
            this.gridTransmitters.ShowBorder = false;
            this.gridTransmitters.ShowFocusRect = false;
            this.gridTransmitters.Size = new System.Drawing.Size(628, 200);
            this.gridTransmitters.SortType = GridCtrl.SortTypes.None;
            this.gridTransmitters.SuperFlatHeaderColor = System.Drawing.Color.DarkGray;
            this.gridTransmitters.TabIndex = 2;
            this.gridTransmitters.Text = "Channel Assignments";
            // 
            // gridWhiteSpaces
            // 
            this.gridWhiteSpaces.AllowColumnResize = true;
            this.gridWhiteSpaces.AllowMultiselect = false;
            this.gridWhiteSpaces.AlternateBackground = System.Drawing.Color.Silver;
            this.gridWhiteSpaces.AlternatingColors = true;
            this.gridWhiteSpaces.AutoHeight = true;
            this.gridWhiteSpaces.BackColor = System.Drawing.Color.Gainsboro;
            this.gridWhiteSpaces.BackgroundStretchToFit = true;
            glColumn6.ActivatedEmbeddedType = GridCtrl.GLActivatedEmbeddedTypes.None;
            glColumn6.CheckBoxes = false;
            glColumn6.ImageIndex = -1;
            glColumn6.Name = "colStartFreq";
            glColumn6.NumericSort = false;
            glColumn6.Text = "White Spaces: Start Frequency (MHz)";
            glColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn6.Width = 240;
            glColumn7.ActivatedEmbeddedType = GridCtrl.GLActivatedEmbeddedTypes.None;
            glColumn7.CheckBoxes = false;
            glColumn7.ImageIndex = -1;
            glColumn7.Name = "colEndFreq";
            glColumn7.NumericSort = false;
            glColumn7.Text = "End Frequency (MHz)";
            glColumn7.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn7.Width = 150;
            glColumn8.ActivatedEmbeddedType = GridCtrl.GLActivatedEmbeddedTypes.None;
            glColumn8.CheckBoxes = false;
            glColumn8.ImageIndex = -1;
            glColumn8.Name = "colLength";
            glColumn8.NumericSort = false;
            glColumn8.Text = "Span (MHz)";
            glColumn8.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn8.Width = 150;
            this.gridWhiteSpaces.Columns.AddRange(new GridCtrl.GLColumn[] {
            glColumn6,
            glColumn7,
            glColumn8});
            this.gridWhiteSpaces.ControlStyle = GridCtrl.GLControlStyles.SuperFlat;
            this.gridWhiteSpaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridWhiteSpaces.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.gridWhiteSpaces.ForeColor = System.Drawing.Color.White;
            this.gridWhiteSpaces.FullRowSelect = true;
            this.gridWhiteSpaces.GridColor = System.Drawing.Color.Black;
            this.gridWhiteSpaces.GridLines = GridCtrl.GLGridLines.gridBoth;
            this.gridWhiteSpaces.GridLineStyle = GridCtrl.GLGridLineStyles.gridSolid;
            this.gridWhiteSpaces.GridTypes = GridCtrl.GLGridTypes.gridOnExists;
            this.gridWhiteSpaces.HeaderHeight = 22;
            this.gridWhiteSpaces.HeaderVisible = true;
            this.gridWhiteSpaces.HeaderWordWrap = false;
            this.gridWhiteSpaces.HotColumnTracking = false;
            this.gridWhiteSpaces.HotItemTracking = false;
            this.gridWhiteSpaces.HotTrackingColor = System.Drawing.Color.LightGray;
            this.gridWhiteSpaces.HoverEvents = false;
            this.gridWhiteSpaces.HoverTime = 1;
            this.gridWhiteSpaces.ImageList = null;
            this.gridWhiteSpaces.ItemHeight = 20;
            this.gridWhiteSpaces.ItemWordWrap = false;
            this.gridWhiteSpaces.Location = new System.Drawing.Point(20, 20);
            this.gridWhiteSpaces.MouseSelectedIndex = 0;
            this.gridWhiteSpaces.Name = "gridWhiteSpaces";
            this.gridWhiteSpaces.Selectable = false;
            this.gridWhiteSpaces.SelectedTextColor = System.Drawing.Color.White;
            this.gridWhiteSpaces.SelectionColor = System.Drawing.Color.DarkBlue;
            this.gridWhiteSpaces.ShowBorder = false;
            this.gridWhiteSpaces.ShowFocusRect = false;
            this.gridWhiteSpaces.Size = new System.Drawing.Size(628, 214);
            this.gridWhiteSpaces.SortType = GridCtrl.SortTypes.None;
            this.gridWhiteSpaces.SuperFlatHeaderColor = System.Drawing.Color.DarkGray;
            this.gridWhiteSpaces.TabIndex = 3;
            this.gridWhiteSpaces.Text = "White Spaces";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.DimGray;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grouper1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grouper2);
            this.splitContainer1.Size = new System.Drawing.Size(668, 498);
            this.splitContainer1.SplitterDistance = 254;
            this.splitContainer1.TabIndex = 4;
            // 
            // grouper1
            // 
            this.grouper1.BackgroundColor = System.Drawing.Color.DarkGray;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.DarkGray;
            this.grouper1.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.ForwardDiagonal;
            this.grouper1.BorderColor = System.Drawing.Color.Black;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.gridWhiteSpaces);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Location = new System.Drawing.Point(0, 0);
            this.grouper1.Name = "grouper1";
            this.grouper1.Padding = new System.Windows.Forms.Padding(20);
            this.grouper1.PaintGroupBox = false;
            this.grouper1.RoundCorners = 10;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = false;
            this.grouper1.ShadowThickness = 3;
            this.grouper1.Size = new System.Drawing.Size(668, 254);
            this.grouper1.TabIndex = 5;
            // 
            // grouper2
            // 
            this.grouper2.BackgroundColor = System.Drawing.Color.DarkGray;
            this.grouper2.BackgroundGradientColor = System.Drawing.Color.DarkGray;
            this.grouper2.BackgroundGradientMode = CodeVendor.Controls.Grouper.GroupBoxGradientMode.ForwardDiagonal;
            this.grouper2.BorderColor = System.Drawing.Color.Black;
            this.grouper2.BorderThickness = 1F;
            this.grouper2.Controls.Add(this.gridTransmitters);
            this.grouper2.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grouper2.GroupImage = null;
            this.grouper2.GroupTitle = "";
            this.grouper2.Location = new System.Drawing.Point(0, 0);
            this.grouper2.Name = "grouper2";
            this.grouper2.Padding = new System.Windows.Forms.Padding(20);
            this.grouper2.PaintGroupBox = false;
            this.grouper2.RoundCorners = 10;
            this.grouper2.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper2.ShadowControl = false;
            this.grouper2.ShadowThickness = 3;
            this.grouper2.Size = new System.Drawing.Size(668, 240);
            this.grouper2.TabIndex = 6;
            // 
            // kryptonManager1
            // 
            this.kryptonManager1.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Black;
            // 
            // frmWhiteSpaceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 498);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWhiteSpaceInfo";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "White Spaces And Intermod-Compatible Frequencies";
            this.Load += new System.EventHandler(this.frmWhiteSpaceInfo_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grouper1.ResumeLayout(false);
            this.grouper2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }//class frmWhiteSpaceInfo
    //---------------------------------------------------------------------------
    //---------------------------------------------------------------------------
    //---------------------------------------------------------------------------    
    //----------------------------------------------------------------------------
    //----------------------------------------------------------------------------
    public class PdfText_WhiteSpace : Base
    {
        /// <summary>
        /// Our default font, when a control does not have a specific font set
        /// </summary>
        PdfSharp.Drawing.XFont m_fontDefault;

        public PdfText_WhiteSpace() : base()
        {
            // Every row on the page is drawn with this 12-point Regular font.
            m_fontDefault = new PdfSharp.Drawing.XFont("Verdana", 12, PdfSharp.Drawing.XFontStyleEx.Regular);
        }

        public void DrawPage_WhiteSpaceSpans(PdfSharp.Pdf.PdfDocument document, PdfSharp.Pdf.PdfPage page, ArrayList arrWhiteSpaceRegions)
        {
            int iVerticalPos = 10;
            // Each row advances 15 points down the page.
            int iVertDelta = 15;

            PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
            DateTime dtNow = DateTime.Now;
            // The "u" format writes the local time in sortable form with a trailing Z;
            // DateTime.Now is not converted to UTC first.
            string sDateFormated = string.Format("{0:u}", dtNow);
            DrawTitle(document, page, gfx, "White Space Spans [" + sDateFormated + "]");

            //Draw column headers box with dynamic cells
            int iCountCells = arrWhiteSpaceRegions.Count + 4;
            // The box gets four rows more than there are regions, e.g. 3 regions give 7 * 15 = 105
            // points, drawn at (10, 40) with width 600.
            int iBoxHeight = iCountCells * iVertDelta;
            BeginBox(gfx, "Start Frequency (MHz) | End Frequency (MHz) | Span (MHz)", 10, 40, 600, iBoxHeight);
            
            iVerticalPos = 10;

            int iIndex = 0;
            foreach (WhiteSpaceRegion ws in arrWhiteSpaceRegions)
            {
                // Decimal division converts Hz to MHz without binary rounding, e.g. 470000000 Hz
                // becomes exactly 470.
                decimal fStartMhz = (Convert.ToDecimal(ws.StartFreqHz) / 1000000m);
                decimal fEndMhz = (Convert.ToDecimal(ws.EndFreqHz) / 1000000m);
                decimal fLengthMhz = (Convert.ToDecimal(ws.EndFreqHz - ws.StartFreqHz) / 1000000m);
                // A zero or negative span (end at or before start) is shown as 0.001 MHz instead
                // of 0.000 or a negative value.
                if (fLengthMhz <= 0)
                    fLengthMhz = new decimal(0.001);

                // Rows are numbered from 1 and padded to three digits, so the first row reads
                // "001".
                string sIndex = Helpers.FixedNumericStringLength(iIndex + 1, 3, "{0:d3}");
                string sStartMhz = Helpers.FixedNumericStringLength((double)fStartMhz, 11, "{0:0.000}");
                string sEndMhz = Helpers.FixedNumericStringLength((double)fEndMhz, 11, "{0:0.000}");
                string sSpanMhz = Helpers.FixedNumericStringLength((double)fLengthMhz, 11, "{0:0.000}");
                string sText = string.Format("[White Space #{0}]    {1}    |       {2}       |     {3}", sIndex, sStartMhz, sEndMhz, sSpanMhz);
                // Rows start at x 0 and move down by iVertDelta after each one.
                gfx.DrawString(sText, m_fontDefault, PdfSharp.Drawing.XBrushes.DarkSlateGray, 0, iVerticalPos);
                iVerticalPos += iVertDelta;
                iIndex++;
            }

            // Closes the box opened by BeginBox above; the two calls belong together around the
            // row drawing.
            EndBox(gfx);
        }
    }//PdfText_WhiteSpace
}
