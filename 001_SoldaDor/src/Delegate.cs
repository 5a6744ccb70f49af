using System;
using System.Windows.Forms;

namespace SoldaDor
{
    /// <summary>
    /// The application's hooks into the main form. frmMain assigns them in its constructor, and
    /// AppMainForm, CrossThreadMethods and ProfileSettings call through them, so those classes
    /// reach the form's methods without knowing the form class. The hooks stay null until the
    /// main form has been constructed. The device layer has its own hooks in DevicesNAN.Delegate.
    /// </summary>
    public class Delegate
    {
        public delegate void delMainSplitter_MinimizeLower();
        public static delMainSplitter_MinimizeLower MainSplitter_MinimizeLower = null;

        public delegate void delMainSplitter_RestoreLower();
        public static delMainSplitter_RestoreLower MainSplitter_RestoreLower = null;

        public delegate bool delTraceLog_Init(Int64 i64FULL_StartFrequencyHZ, Int64 i64FULL_EndFrequencyHZ, int iStepSizeHZ, int iNBucketsPerScan);
        public static delTraceLog_Init TraceLog_Init = null;

        public delegate void delbtnStartScan_MouseUp(object sender, MouseEventArgs e);
        public static delbtnStartScan_MouseUp btnStartScan_MouseUp = null;

        public delegate void delStopScan();
        public static delStopScan StopScan = null;

        public delegate void delResetRbwToDefaultValue(bool bSimulateChange);
        public static delResetRbwToDefaultValue ResetRbwToDefaultValue = null;

        public delegate void delsliderXXXX_MouseUp(object sender, MouseEventArgs e);
        public static delsliderXXXX_MouseUp sliderXXXX_MouseUp = null;

        public delegate void delsliderXXXX_ValueChanged(object sender, decimal value);
        public static delsliderXXXX_ValueChanged sliderXXXX_ValueChanged = null;

        public delegate void delMain_ButtonClick(object sender, EventArgs e);
        public static delMain_ButtonClick Main_ButtonClick = null;

        public delegate bool delImportFrequencySet(string strPAWS4400XmlFile);
        public static delImportFrequencySet ImportFrequencySet = null;

        public delegate bool delApplyNewFrequencySet(Int64 i64StartFreq, Int64 i64EndFreq, string strDescription);
        public static delApplyNewFrequencySet ApplyNewFrequencySet = null;

        public delegate void delfrmMain_FormClosed(object sender, FormClosedEventArgs e);
        public static delfrmMain_FormClosed frmMain_FormClosed = null;

        public delegate void delControlPanel_Init();
        public static delControlPanel_Init ControlPanel_Init = null;

        public delegate void delMakeVisibleFirstTime();
        public static delMakeVisibleFirstTime MakeVisibleFirstTime = null;
    }
}
