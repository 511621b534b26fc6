using System.ComponentModel;

namespace RaltaLia
{
	/// <summary>
	/// The values here should never change. They are gathered from the NI SDK where these enums are defined.
	/// Really you shouldn't change these, but if you do, you'll need to update the Labview Wrappers too!
	/// </summary>
	public enum AcDcEnum
	{
        [Description("LKEY_25")]
        AC = 0,
        [Description("LKEY_26")]
        DC = 1
	}

	public enum AutoManualEnum
	{
        [Description("LKEY_29")]
        Auto = 0,
        [Description("LKEY_30")]
        Manual = 1
	}

	public enum OnOffEnum
	{
        [Description("LKEY_10")]
        Off = 0,
        [Description("LKEY_11")]
        On = 1
    }

    public enum OnOffEnumFullText
    {
        [Description("LKEY_31")]
        Off = 0,
        [Description("LKEY_11")]
        On = 1
    }

	public enum EnabledDisabledEnum
	{
        [Description("LKEY_8")]
        Disabled = 0,
        [Description("LKEY_9")]
        Enabled = 1
	}

	public enum OpenedClosedEnum
	{
        [Description("LKEY_28")]
        Closed = 0,
        [Description("LKEY_27")]
        Opened = 1
	}

	/// <summary>
	/// This won't cast to a boolean in labview, so don't use it
	/// </summary>
	public enum YesNoEnum
	{
        [Description("LKEY_6")]
        No = 0,
        [Description("LKEY_7")]
        Yes = 1
    }
}
