namespace Magnetic_Rotary_Encoder_GUI
{
    // Byte values are the ones the board sends and reads in a frame's first data byte.
    public enum eCalibrationStatus1
    {
        Uncalibrated = 0,
        Calibrated = 1,
        Warning = 2,
        Obsolete = 3
    }

    public enum eCalibrationStatus2
    {
        Stop = 0,
        Start = 1
    }

    public enum eCommunicationState
    {
        Disconnected = 0,
        Connected = 1
    }

    /// <summary>
    /// Raised by CustomFileCopier with the part copied so far, in percent.
    /// </summary>
    public delegate void ProgressChangeDelegate(double Percentage);
}
