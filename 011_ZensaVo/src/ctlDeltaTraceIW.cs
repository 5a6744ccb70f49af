/*
 * Hosts a bare Pesgo control and layers an IWDeltaTrace chart object over it to show a single
 * "Delta" trace. InitializeComponent creates only the Pesgo, and the constructor subscribes mouse,
 * custom-grid-number, hot-spot and zoom-in events on that Pesgo, relaying each to a public
 * callback field when one is set. TheChart stays null until InitDeltaSpectrum wraps PeObject in a
 * new IWDeltaTrace, sets labels, ranges and one gray subset, and calls CreateChart with the stored
 * spectrum type. OurSpectrumType therefore has to be set before InitDeltaSpectrum, and CreateChart
 * needs TheChart to exist. PNG export and PeDispose both act on the Pesgo.
 */
using Globals = CalvaTro.DataGlobals;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using CalvaTro;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Gigasoft.ProEssentials.EventArg;
using ChartsNAN;

namespace ZensaVo
{
    public class ctlDeltaTraceIW : UserControl
    {
        /// <summary>
        /// Null until InitDeltaSpectrum or the TheChart setter assigns it; the IWDeltaTrace is
        /// handed PeObject when constructed and is never added to Controls itself.
        /// </summary>
        private ChartsNAN.IWDeltaTrace m_Chart;
        public delegate void deltype_MouseMove(Object sender, System.Windows.Forms.MouseEventArgs e);
        /// <summary>
        /// A public delegate field that the host assigns directly; a null value means mouse moves
        /// are not forwarded.
        /// </summary>
        public deltype_MouseMove Callback_MouseMove;

        public delegate void deltype_MouseUp(Object sender, System.Windows.Forms.MouseEventArgs e);
        public deltype_MouseUp Callback_MouseUp;

        public delegate void deltype_PeCustomGridNumber(Object sender, Gigasoft.ProEssentials.EventArg.CustomGridNumberEventArgs e);
        public deltype_PeCustomGridNumber Callback_PeCustomGridNumber;

        public delegate void deltype_PeGraphHotSpot(Object sender, Gigasoft.ProEssentials.EventArg.GraphHotSpotEventArgs e);
        public deltype_PeGraphHotSpot Callback_PeGraphHotSpot;

        public delegate void deltype_PeZoomIn(Object sender, System.EventArgs e);
        public deltype_PeZoomIn Callback_PeZoomIn;

        public ChartsNAN.IWDeltaTrace TheChart
        {
            get
            {
                return m_Chart;
            }
            // Lets a caller swap in another IWDeltaTrace; the event wiring is unaffected because
            // it is attached to PeObject, not to the chart object.
            set
            {
               m_Chart = value;
            }
        }
        /// <summary>
        /// PeObject is the Pesgo that is actually in Controls and docked to fill the control;
        /// events, PNG export and PeDispose all go through it.
        /// </summary>
        public Gigasoft.ProEssentials.Pesgo PeObject
        {
            get
            {
                return m_pesgo;
            }
        }
        private System.ComponentModel.IContainer components;
        private Gigasoft.ProEssentials.Pesgo m_pesgo;
        /// <summary>
        /// Defaults to ALL and is read by InitDeltaSpectrum, so any other type must be set through
        /// OurSpectrumType before that call.
        /// </summary>
        private ChartsNAN.SpectrumType m_eSpectrumType = SpectrumType.ALL;
        public ChartsNAN.SpectrumType OurSpectrumType
        {
            get
            {
                return m_eSpectrumType;
            }
            set
            {
                m_eSpectrumType = value;
            }
        }

        public ctlDeltaTraceIW()
        {
            InitializeComponent();
            // Subscribing on the Pesgo rather than on TheChart keeps these handlers attached when
            // InitDeltaSpectrum replaces the chart object.
            this.PeObject.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseMove);
            this.PeObject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PEChart_MouseUp);
            this.PeObject.PeCustomGridNumber += new Gigasoft.ProEssentials.Pesgo.CustomGridNumberEventHandler(this.PEChart_PeCustomGridNumber);
            this.PeObject.PeGraphHotSpot += new Gigasoft.ProEssentials.Pesgo.GraphHotSpotEventHandler(this.PEChart_PeGraphHotSpot);
            this.PeObject.PeZoomIn += new Gigasoft.ProEssentials.Pesgo.ZoomInEventHandler(this.PEChart_PeZoomIn);
        }

        public void PeDispose()
        {
            // The Pesgo is disposed while TheChart still holds the IWDeltaTrace built around it.
            PeObject.Dispose();
        }

        public void SaveToFile(string strPngFilename)
        {
            // The export uses PeObject and the DataGlobals size cast to int, so it does not depend
            // on TheChart being set.
            PeObject.PeFunction.Image.PngToFile((int)DataGlobals.PdfChartWidth, (int)DataGlobals.PdfChartHeight, strPngFilename);
        }
        public void CreateChart(SpectrumType eSpectrumType)
        {
            // The type goes straight to TheChart without being stored in m_eSpectrumType, so a
            // later InitDeltaSpectrum still uses OurSpectrumType; TheChart must already be
            // non-null here.
            TheChart.CreateChart(eSpectrumType);
        }
        public void InitDeltaSpectrum(string strTitle, string strSubTitle)
        {
            // Each call builds a new IWDeltaTrace around the same Pesgo, discarding the previous
            // chart object and all settings made on it.
            TheChart = new IWDeltaTrace(PeObject, strTitle, strSubTitle);  // overwrite original graph

            ArrayList colorNab = new ArrayList();
            colorNab.Clear();
            ArrayList labelNab = new ArrayList();
            labelNab.Clear();

            TheChart.YAxisLabel = "Signal Strength (dBm)";
            TheChart.XAxisLabel = "Frequency";
            TheChart.NSubsets = 1;
            // One point per scan point: if Globals.FullPointsPerScan is 512, the single Delta
            // subset has 512 data points.
            TheChart.NDataPoints = Globals.FullPointsPerScan;
            // Y spans -60 to 60 so that both negative and positive deltas fit; a value of 75 lies
            // outside this span.
            TheChart.MaxYCoordinate = 60;
            TheChart.MinYCoordinate = -60;

            // Each list gets exactly one entry, matching NSubsets = 1.
            labelNab.Add("Delta");
            TheChart.SubsetLabels = labelNab;

            colorNab.Add(Color.FromArgb(128, 128, 128));
            TheChart.SubsetColors = colorNab;

            // This runs last so that every property above is in place, and it takes the spectrum
            // type from the stored field rather than from a parameter.
            TheChart.CreateChart(m_eSpectrumType);
        }


        /************************************************************************
         **       Interface with Form   -  Callbacks
         ***********************************************************************/

        private void PEChart_MouseMove(object sender, MouseEventArgs e)
        {
            // Forwarding is skipped while the callback is null; the Pesgo's sender and arguments
            // reach the host unchanged.
            if (Callback_MouseMove != null)
            {
                Callback_MouseMove(sender, e);
            }
        }

        private void PEChart_MouseUp(object sender, MouseEventArgs e)
        {
            if (Callback_MouseUp != null)
            {
                Callback_MouseUp(sender, e);
            }
        }

        private void PEChart_PeCustomGridNumber(object sender, CustomGridNumberEventArgs e)
        {
            // The callback receives the same CustomGridNumberEventArgs instance, so property
            // changes it makes are visible to the Pesgo that raised the event.
            if (Callback_PeCustomGridNumber != null)
            {
                Callback_PeCustomGridNumber(sender, e);
            }
        }

        private void PEChart_PeGraphHotSpot(object sender, GraphHotSpotEventArgs e)
        {
            if (Callback_PeGraphHotSpot != null)
            {
                Callback_PeGraphHotSpot(sender, e);
            }
        }

        private void PEChart_PeZoomIn(object sender, EventArgs e)
        {
            if (Callback_PeZoomIn != null)
            {
                Callback_PeZoomIn(sender, e);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only if non-null; m_pesgo, added to Controls, is released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pesgo = new Gigasoft.ProEssentials.Pesgo();
            this.SuspendLayout();
            // 
            // m_pesgo
            // 
            this.m_pesgo.BackColor = System.Drawing.Color.Black;
            this.m_pesgo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pesgo.ForeColor = System.Drawing.Color.White;
            this.m_pesgo.Location = new System.Drawing.Point(0, 0);
            this.m_pesgo.Name = "m_pesgo";
            this.m_pesgo.Size = new System.Drawing.Size(150, 150);
            this.m_pesgo.TabIndex = 0;
            this.m_pesgo.TabStop = false;
            this.m_pesgo.Text = "IWDeltaTrace";
            // 
            // ctlDeltaTraceIW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pesgo);
            this.Name = "ctlDeltaTraceIW";
            this.ResumeLayout(false);

        }
        #endregion
    }

}
