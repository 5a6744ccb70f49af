using System;

/// <summary>
/// List of enums shared by the application
/// </summary>
namespace SoldaDor
{
  #region Code for Sequencer commands

  /// <summary>
  /// Supported playback states used to run sequencer commands
  /// </summary>
  public enum PlaybackState
  {
    /// <summary>
    /// Execute commands upon opening new file
    /// </summary>
    OnOpen = 101,
    /// <summary>
    /// Execute commands when closing existing file
    /// </summary>
    OnClose = 102,
    /// <summary>
    /// Start playback
    /// </summary>
    OnStart = 103,
    /// <summary>
    /// Stop playback
    /// </summary>
    OnStop = 104,
    /// <summary>
    /// Run default commands when opening existing file
    /// </summary>
    OnDefault = 105,
    /// <summary>
    /// Run commands when starting new scan, only for spectrum analyzer mode
    /// </summary>
    OnStartScan = 106
  };


  /// <summary>
  /// List of application objects supported by the sequencer commands
  /// </summary>
  public enum AppObject
  {
    /// <summary>
    /// Button to open the user manual and other online help informtion
    /// </summary>
    Button_OnlineHelp = 101,
    /// <summary>
    /// Button to open the internal window with a receiver and model information
    /// </summary>
    Button_ReceiverInfo = 102,
    /// <summary>
    /// Buttons to open the application options window
    /// </summary>
    Button_Options = 103,
    /// <summary>
    /// Current roi limits and step size used during the scan process
    /// </summary>
    Profile_Options = 104
  };


  /// <summary>
  /// Frequency parameters support by the sequencer commands
  /// </summary>
  public enum FreqParam
  {
    /// <summary>
    /// Start frequency to begin the sweep emitter or receiver
    /// </summary>
    Start = 33,
    /// <summary>
    /// End frequency for the sweep emitter or receiver
    /// </summary>
    End = 34,
    /// <summary>
    /// Average frequency, calculated as (Start + End) / 2
    /// </summary>
    Center = 35,
    /// <summary>
    /// Frequency range from start to end, (End - Start)
    /// </summary>
    Span = 36,
    /// <summary>
    /// No frequency selected
    /// </summary>
    None = 37
  };

  #endregion

}
