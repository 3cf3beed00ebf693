/*
 * Typed user-scoped settings kept between runs. Each property reads and writes the
 * ApplicationSettingsBase store under its own name. Until something is saved, the store gives the
 * attribute's default text converted to the property's type, such as "Checked" to a CheckState.
 * Default is one synchronized instance; MainForm reads it on load, then writes and saves it on
 * closing.
 */
using System.Configuration;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Magnetic_Rotary_Encoder_GUI.Properties
{
    /// <summary>
    /// The session kept between runs, in the user's own settings file.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// This default is the literal text "null", not a null reference; MainForm takes it to mean
        /// that no port has been saved.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("null")]
        public string PortName
        {
            get { return (string)this["PortName"]; }
            set { this["PortName"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1")]
        public float TimeViewScale
        {
            get { return (float)this["TimeViewScale"]; }
            set { this["TimeViewScale"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1")]
        public float ErrorViewScale
        {
            get { return (float)this["ErrorViewScale"]; }
            set { this["ErrorViewScale"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Unchecked")]
        public CheckState TimeViewCalibratedState
        {
            get { return (CheckState)this["TimeViewCalibratedState"]; }
            set { this["TimeViewCalibratedState"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Checked")]
        public CheckState XYViewCalibratedState
        {
            get { return (CheckState)this["XYViewCalibratedState"]; }
            set { this["XYViewCalibratedState"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Checked")]
        public CheckState XYViewRawState
        {
            get { return (CheckState)this["XYViewRawState"]; }
            set { this["XYViewRawState"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("FastPoint")]
        public SeriesChartType XYViewChartType
        {
            get { return (SeriesChartType)this["XYViewChartType"]; }
            set { this["XYViewChartType"] = value; }
        }

        /// <summary>
        /// Handed to the flasher panel on load as its preferred platform, and read back from it on
        /// closing.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("FRDM-KL46Z")]
        public string Platform
        {
            get { return (string)this["Platform"]; }
            set { this["Platform"] = value; }
        }
    }
}
