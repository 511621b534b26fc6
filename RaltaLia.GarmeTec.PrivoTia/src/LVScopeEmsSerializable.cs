/*
 * Holds one saved configuration of a scope-style view with eight channel groups (input, invert
 * flag, scale, coupling and vertical position for each) plus acquisition, display, time-base,
 * trigger, cursor, window-layout and colour settings. Every property is a plain get/set over a
 * private field with no checks or conversion, so valid ranges and the meaning of each code are set
 * by the code that fills and reads the object. Most backing fields are declared together at the
 * end; the eight channel positions sit beside their properties with a 0.5f start value. Equals
 * returns true only when every compared setting matches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.Instruments;

namespace RaltaLia.GarmeTec.PrivoTia
{
	/// <summary>
	/// The attribute marks every instance field, including the backing fields at the end of the
	/// class, for formatter-based serialization; that kind of deserialization restores field values
	/// directly, without running the empty constructor or the field initializers.
	/// </summary>
	[Serializable]
	public class LVScopeEmsSerializable : IEmsSerializable
	{
		/// <summary>
		/// A new instance gets only what the field initializers give: every channel position at
		/// 0.5f and a window size of 800 by 595. Every other setting stays at its type's default,
		/// for example 0 for numbers, (0,0) for the location and FormWindowState.Normal for the
		/// window state.
		/// </summary>
		public LVScopeEmsSerializable()
		{
		}

		/// <summary>
		/// Compares the stored settings one by one. For example, two fresh instances are equal, and
		/// setting Ch3Position to 0.6f on one of them makes the result false.
		/// </summary>
		public override bool Equals(Object compare)
		{
			// The is test gives false for null and for unrelated types, so the casts below never
			// see null; an instance of a derived class passes the test and is compared only on
			// these properties.
			if (!(compare is LVScopeEmsSerializable))
				return false;
			// The chain of || stops at the first differing property. Floats and the
			// DockRightPortion double are compared exactly, so 0.5f and 0.50001f count as
			// different, while Point and Size compare both of their coordinates. The order of the
			// checks only decides how soon a mismatch ends the chain, not the result.
			if (Ch1Input != ((LVScopeEmsSerializable)compare).Ch1Input ||
				Ch1Invert != ((LVScopeEmsSerializable)compare).Ch1Invert ||
				Ch1Scale != ((LVScopeEmsSerializable)compare).Ch1Scale ||
				Ch1Coupling != ((LVScopeEmsSerializable)compare).Ch1Coupling ||
				Ch1Position != ((LVScopeEmsSerializable)compare).Ch1Position ||
				Ch2Input != ((LVScopeEmsSerializable)compare).Ch2Input ||
				Ch2Invert != ((LVScopeEmsSerializable)compare).Ch2Invert ||
				Ch2Scale != ((LVScopeEmsSerializable)compare).Ch2Scale ||
				Ch2Coupling != ((LVScopeEmsSerializable)compare).Ch2Coupling ||
				Ch2Position != ((LVScopeEmsSerializable)compare).Ch2Position ||
                Ch3Input != ((LVScopeEmsSerializable)compare).Ch3Input ||
                Ch3Invert != ((LVScopeEmsSerializable)compare).Ch3Invert ||
                Ch3Scale != ((LVScopeEmsSerializable)compare).Ch3Scale ||
                Ch3Coupling != ((LVScopeEmsSerializable)compare).Ch3Coupling ||
                Ch3Position != ((LVScopeEmsSerializable)compare).Ch3Position ||
                Ch4Input != ((LVScopeEmsSerializable)compare).Ch4Input ||
                Ch4Invert != ((LVScopeEmsSerializable)compare).Ch4Invert ||
                Ch4Scale != ((LVScopeEmsSerializable)compare).Ch4Scale ||
                Ch4Coupling != ((LVScopeEmsSerializable)compare).Ch4Coupling ||
                Ch4Position != ((LVScopeEmsSerializable)compare).Ch4Position ||
                Ch5Input != ((LVScopeEmsSerializable)compare).Ch5Input ||
                Ch5Invert != ((LVScopeEmsSerializable)compare).Ch5Invert ||
                Ch5Scale != ((LVScopeEmsSerializable)compare).Ch5Scale ||
                Ch5Coupling != ((LVScopeEmsSerializable)compare).Ch5Coupling ||
                Ch5Position != ((LVScopeEmsSerializable)compare).Ch5Position ||
                Ch6Input != ((LVScopeEmsSerializable)compare).Ch6Input ||
                Ch6Invert != ((LVScopeEmsSerializable)compare).Ch6Invert ||
                Ch6Scale != ((LVScopeEmsSerializable)compare).Ch6Scale ||
                Ch6Coupling != ((LVScopeEmsSerializable)compare).Ch6Coupling ||
                Ch6Position != ((LVScopeEmsSerializable)compare).Ch6Position ||
                Ch7Input != ((LVScopeEmsSerializable)compare).Ch7Input ||
                Ch7Invert != ((LVScopeEmsSerializable)compare).Ch7Invert ||
                Ch7Scale != ((LVScopeEmsSerializable)compare).Ch7Scale ||
                Ch7Coupling != ((LVScopeEmsSerializable)compare).Ch7Coupling ||
                Ch7Position != ((LVScopeEmsSerializable)compare).Ch7Position ||
                Ch8Input != ((LVScopeEmsSerializable)compare).Ch8Input ||
                Ch8Invert != ((LVScopeEmsSerializable)compare).Ch8Invert ||
                Ch8Scale != ((LVScopeEmsSerializable)compare).Ch8Scale ||
                Ch8Coupling != ((LVScopeEmsSerializable)compare).Ch8Coupling ||
                Ch8Position != ((LVScopeEmsSerializable)compare).Ch8Position ||
                DisplayXYMode != ((LVScopeEmsSerializable)compare).DisplayXYMode ||
                DisplayXYAverage != ((LVScopeEmsSerializable)compare).DisplayXYAverage ||
                AcquisitionMode != ((LVScopeEmsSerializable)compare).AcquisitionMode ||
				DisplayDisplayMode != ((LVScopeEmsSerializable)compare).DisplayDisplayMode ||
				DisplayPersistence != ((LVScopeEmsSerializable)compare).DisplayPersistence ||
				AcquisitionFiltering != ((LVScopeEmsSerializable)compare).AcquisitionFiltering ||
				ShowViewMemories != ((LVScopeEmsSerializable)compare).ShowViewMemories ||
				ShowShowLastAcq != ((LVScopeEmsSerializable)compare).ShowShowLastAcq ||
				ShowCursors != ((LVScopeEmsSerializable)compare).ShowCursors ||
				ShowCurrentData != ((LVScopeEmsSerializable)compare).ShowCurrentData ||
				ShowZoomPanel != ((LVScopeEmsSerializable)compare).ShowZoomPanel ||
				TimeBaseTimeBase != ((LVScopeEmsSerializable)compare).TimeBaseTimeBase ||
				TimeBaseXYSampling != ((LVScopeEmsSerializable)compare).TimeBaseXYSampling ||
				TriggerType != ((LVScopeEmsSerializable)compare).TriggerType ||
				TriggerSource != ((LVScopeEmsSerializable)compare).TriggerSource ||
				TriggerSourceExt != ((LVScopeEmsSerializable)compare).TriggerSourceExt ||
				TriggerLevel != ((LVScopeEmsSerializable)compare).TriggerLevel ||
				TriggerSlope != ((LVScopeEmsSerializable)compare).TriggerSlope ||
				TriggerDelay != ((LVScopeEmsSerializable)compare).TriggerDelay ||
				TimeUnits != ((LVScopeEmsSerializable)compare).TimeUnits ||
				ShowCursorDataCh1 != ((LVScopeEmsSerializable)compare).ShowCursorDataCh1 ||
                ShowCursorDataCh2 != ((LVScopeEmsSerializable)compare).ShowCursorDataCh2 ||
                ShowCursorDataCh3 != ((LVScopeEmsSerializable)compare).ShowCursorDataCh3 ||
                ShowCursorDataCh4 != ((LVScopeEmsSerializable)compare).ShowCursorDataCh4 ||
                ShowCursorDataCh5 != ((LVScopeEmsSerializable)compare).ShowCursorDataCh5 ||
                ShowCursorDataCh6 != ((LVScopeEmsSerializable)compare).ShowCursorDataCh6 ||
                ShowCursorDataCh7 != ((LVScopeEmsSerializable)compare).ShowCursorDataCh7 ||
                ShowCursorDataCh8 != ((LVScopeEmsSerializable)compare).ShowCursorDataCh8 ||
                Cursor1Pos != ((LVScopeEmsSerializable)compare).Cursor1Pos ||
				Cursor2Pos != ((LVScopeEmsSerializable)compare).Cursor2Pos ||
				WindowLocation != ((LVScopeEmsSerializable)compare).WindowLocation ||
				WindowSize != ((LVScopeEmsSerializable)compare).WindowSize ||
				BackGroundColor != ((LVScopeEmsSerializable)compare).BackGroundColor ||
				AxisColor != ((LVScopeEmsSerializable)compare).AxisColor ||
				GridColor != ((LVScopeEmsSerializable)compare).GridColor ||
				Cursor1Color != ((LVScopeEmsSerializable)compare).Cursor1Color ||
				Cursor2Color != ((LVScopeEmsSerializable)compare).Cursor2Color ||
				LastAcquisition1Color != ((LVScopeEmsSerializable)compare).LastAcquisition1Color ||
				LastAcquisition2Color != ((LVScopeEmsSerializable)compare).LastAcquisition2Color ||
				Memory1Ch1Color != ((LVScopeEmsSerializable)compare).Memory1Ch1Color  ||  
				Memory1Ch2Color != ((LVScopeEmsSerializable)compare).Memory1Ch2Color  ||  
				Memory2Ch1Color != ((LVScopeEmsSerializable)compare).Memory2Ch1Color  ||  
				Memory2Ch2Color != ((LVScopeEmsSerializable)compare).Memory2Ch2Color  ||  
				XYColor != ((LVScopeEmsSerializable)compare).XYColor ||
				LastAcquisition3Color != ((LVScopeEmsSerializable)compare).LastAcquisition3Color ||
				LastAcquisition4Color != ((LVScopeEmsSerializable)compare).LastAcquisition4Color ||
				LastAcquisition5Color != ((LVScopeEmsSerializable)compare).LastAcquisition5Color ||
				LastAcquisition6Color != ((LVScopeEmsSerializable)compare).LastAcquisition6Color ||
				LastAcquisition7Color != ((LVScopeEmsSerializable)compare).LastAcquisition7Color ||
				LastAcquisition8Color != ((LVScopeEmsSerializable)compare).LastAcquisition8Color ||
				Memory1Ch3Color != ((LVScopeEmsSerializable)compare).Memory1Ch3Color ||  
				Memory1Ch4Color != ((LVScopeEmsSerializable)compare).Memory1Ch4Color ||  
				Memory1Ch5Color != ((LVScopeEmsSerializable)compare).Memory1Ch5Color ||  
				Memory1Ch6Color != ((LVScopeEmsSerializable)compare).Memory1Ch6Color ||  
				Memory1Ch7Color != ((LVScopeEmsSerializable)compare).Memory1Ch7Color ||  
				Memory1Ch8Color != ((LVScopeEmsSerializable)compare).Memory1Ch8Color ||  
				Memory2Ch3Color != ((LVScopeEmsSerializable)compare).Memory2Ch3Color ||  
				Memory2Ch4Color != ((LVScopeEmsSerializable)compare).Memory2Ch4Color ||  
				Memory2Ch5Color != ((LVScopeEmsSerializable)compare).Memory2Ch5Color ||  
				Memory2Ch6Color != ((LVScopeEmsSerializable)compare).Memory2Ch6Color ||  
				Memory2Ch7Color != ((LVScopeEmsSerializable)compare).Memory2Ch7Color ||  
				Memory2Ch8Color != ((LVScopeEmsSerializable)compare).Memory2Ch8Color ||  
				DockRightPortion != ((LVScopeEmsSerializable)compare).DockRightPortion ||
				Splitter != ((LVScopeEmsSerializable)compare).Splitter
                )
			return false;

			// Reached only when every property above matched. WindowState is not in the chain, so
			// two configurations that differ only in it, for example Normal against Maximized,
			// compare equal.
			return true;
		}
		
		/// <summary>
		/// Channel 1 input selection as an int code; the setter stores any value, including
		/// negatives, without validation.
		/// </summary>
		public int Ch1Input
		{
			get 
			{
				return this.ch1Input; 
			}
			set 
			{
				this.ch1Input = value; 
			}
		}
		/// <summary>
		/// Channel 1 invert setting, typed OnOffEnumFullText like the other on/off style settings;
		/// it starts at that type's default value.
		/// </summary>
		public OnOffEnumFullText Ch1Invert
		{
			get 
			{
				return this.ch1Invert; 
			}
			set 
			{
				this.ch1Invert = value; 
			}
		}
		/// <summary>
		/// Channel 1 scale as an int code, 0 until set; how the number maps to a vertical scale is
		/// decided by the code that reads this object.
		/// </summary>
		public int Ch1Scale
		{
			get
			{
				return this.ch1Scale;
			}
			set 
			{
				this.ch1Scale = value; 
			}
		}
		/// <summary>
		/// Channel 1 coupling code, an int that starts at 0 and is stored as given.
		/// </summary>
		public int Ch1Coupling
		{
			get
			{
				return this.ch1Coupling;
			}
			set
			{
				this.ch1Coupling = value; 
			}
		}
		/// <summary>
		/// Unlike the other channel fields, each channel position has an initializer. A channel
		/// whose position was never set therefore reads 0.5f rather than 0, and it compares equal
		/// to the same channel on another fresh instance.
		/// </summary>
		private float ch1Position = 0.5f;
		/// <summary>
		/// Channel 1 position as a float, stored as given with no clamping; Equals compares it
		/// exactly.
		/// </summary>
		public float Ch1Position
		{
			get
			{
				return ch1Position;
			}
			set
			{
				ch1Position = value; 
			}
		}
		/// <summary>
		/// Channel 2 begins the repeated layout. Each of the eight channels has the same five
		/// properties (Input, Invert, Scale, Coupling, Position) with the same types, and Equals
		/// compares all of them.
		/// </summary>
		public int Ch2Input
		{
			get 
			{
				return this.ch2Input; 
			}
			set 
			{
				this.ch2Input = value; 
			}
		}
		public OnOffEnumFullText Ch2Invert
		{
			get 
			{
				return this.ch2Invert; 
			}
			set 
			{
				this.ch2Invert = value; 
			}
		}
		public int Ch2Scale
		{
			get 
			{
				return this.ch2Scale; 
			}
			set 
			{
				this.ch2Scale = value; 
			}
		}
		public int Ch2Coupling
		{
			get 
			{
				return this.ch2Coupling; 
			}
			set 
			{
				this.ch2Coupling = value; 
			}
		}
		private float ch2Position = 0.5f;
		public float Ch2Position
		{
			get 
			{
				return ch2Position; 
			}
			set 
			{
				ch2Position = value; 
			}
		}
        /// <summary>
        /// Channels 3 to 8 repeat the same layout. Their per-channel colours and cursor-data flags
        /// are declared further down, after the channel 1 and 2 colours.
        /// </summary>
        public int Ch3Input
        {
            get
            {
                return this.ch3Input;
            }
            set
            {
                this.ch3Input = value;
            }
        }
        public OnOffEnumFullText Ch3Invert
        {
            get
            {
                return this.ch3Invert;
            }
            set
            {
                this.ch3Invert = value;
            }
        }
        public int Ch3Scale
        {
            get
            {
                return this.ch3Scale;
            }
            set
            {
                this.ch3Scale = value;
            }
        }
        public int Ch3Coupling
        {
            get
            {
                return this.ch3Coupling;
            }
            set
            {
                this.ch3Coupling = value;
            }
        }
        private float ch3Position = 0.5f;
        public float Ch3Position
        {
            get
            {
                return ch3Position;
            }
            set
            {
                ch3Position = value;
            }
        }
        public int Ch4Input
        {
            get
            {
                return this.ch4Input;
            }
            set
            {
                this.ch4Input = value;
            }
        }
        public OnOffEnumFullText Ch4Invert
        {
            get
            {
                return this.ch4Invert;
            }
            set
            {
                this.ch4Invert = value;
            }
        }
        public int Ch4Scale
        {
            get
            {
                return this.ch4Scale;
            }
            set
            {
                this.ch4Scale = value;
            }
        }
        public int Ch4Coupling
        {
            get
            {
                return this.ch4Coupling;
            }
            set
            {
                this.ch4Coupling = value;
            }
        }
        private float ch4Position = 0.5f;
        public float Ch4Position
        {
            get
            {
                return ch4Position;
            }
            set
            {
                ch4Position = value;
            }
        }
        public int Ch5Input
        {
            get
            {
                return this.ch5Input;
            }
            set
            {
                this.ch5Input = value;
            }
        }
        public OnOffEnumFullText Ch5Invert
        {
            get
            {
                return this.ch5Invert;
            }
            set
            {
                this.ch5Invert = value;
            }
        }
        public int Ch5Scale
        {
            get
            {
                return this.ch5Scale;
            }
            set
            {
                this.ch5Scale = value;
            }
        }
        public int Ch5Coupling
        {
            get
            {
                return this.ch5Coupling;
            }
            set
            {
                this.ch5Coupling = value;
            }
        }
        private float ch5Position = 0.5f;
        public float Ch5Position
        {
            get
            {
                return ch5Position;
            }
            set
            {
                ch5Position = value;
            }
        }
        public int Ch6Input
        {
            get
            {
                return this.ch6Input;
            }
            set
            {
                this.ch6Input = value;
            }
        }
        public OnOffEnumFullText Ch6Invert
        {
            get
            {
                return this.ch6Invert;
            }
            set
            {
                this.ch6Invert = value;
            }
        }
        public int Ch6Scale
        {
            get
            {
                return this.ch6Scale;
            }
            set
            {
                this.ch6Scale = value;
            }
        }
        public int Ch6Coupling
        {
            get
            {
                return this.ch6Coupling;
            }
            set
            {
                this.ch6Coupling = value;
            }
        }
        private float ch6Position = 0.5f;
        public float Ch6Position
        {
            get
            {
                return ch6Position;
            }
            set
            {
                ch6Position = value;
            }
        }
        public int Ch7Input
        {
            get
            {
                return this.ch7Input;
            }
            set
            {
                this.ch7Input = value;
            }
        }
        public OnOffEnumFullText Ch7Invert
        {
            get
            {
                return this.ch7Invert;
            }
            set
            {
                this.ch7Invert = value;
            }
        }
        public int Ch7Scale
        {
            get
            {
                return this.ch7Scale;
            }
            set
            {
                this.ch7Scale = value;
            }
        }
        public int Ch7Coupling
        {
            get
            {
                return this.ch7Coupling;
            }
            set
            {
                this.ch7Coupling = value;
            }
        }
        private float ch7Position = 0.5f;
        public float Ch7Position
        {
            get
            {
                return ch7Position;
            }
            set
            {
                ch7Position = value;
            }
        }
        /// <summary>
        /// Channel 8 is the last channel group; no properties exist for a ninth channel, so code
        /// that walks channel numbers must stop at 8.
        /// </summary>
        public int Ch8Input
        {
            get
            {
                return this.ch8Input;
            }
            set
            {
                this.ch8Input = value;
            }
        }
        public OnOffEnumFullText Ch8Invert
        {
            get
            {
                return this.ch8Invert;
            }
            set
            {
                this.ch8Invert = value;
            }
        }
        public int Ch8Scale
        {
            get
            {
                return this.ch8Scale;
            }
            set
            {
                this.ch8Scale = value;
            }
        }
        public int Ch8Coupling
        {
            get
            {
                return this.ch8Coupling;
            }
            set
            {
                this.ch8Coupling = value;
            }
        }
        private float ch8Position = 0.5f;
        public float Ch8Position
        {
            get
            {
                return ch8Position;
            }
            set
            {
                ch8Position = value;
            }
        }
        /// <summary>
        /// Acquisition mode as an int code; together with AcquisitionFiltering it makes up the
        /// acquisition settings, and both are stored unchecked.
        /// </summary>
        public int AcquisitionMode
		{
			get 
			{
				return this.acquisitionMode; 
			}
			set 
			{
				this.acquisitionMode = value; 
			}
		}
		/// <summary>
		/// XY display switch. The related XY settings, DisplayXYAverage, TimeBaseXYSampling and
		/// XYColor, are separate properties, and Equals checks each one on its own.
		/// </summary>
		public OnOffEnumFullText DisplayXYMode
		{
			get 
			{
				return this.displayXYMode; 
			}
			set 
			{
				this.displayXYMode = value; 
			}
		}
        /// <summary>
        /// Averaging switch for the XY display; it has the same OnOffEnumFullText type as
        /// DisplayXYMode and starts at that type's default.
        /// </summary>
        public OnOffEnumFullText DisplayXYAverage
	    {
		    get 
		    {
			    return displayXYAverage;
		    }
		    set 
		    {
			    displayXYAverage = value;
		    }
	    }
	    /// <summary>
	    /// Display mode as an int code, kept apart from the XY on/off switch.
	    /// </summary>
	    public int DisplayDisplayMode
		{
			get 
			{
				return this.displayDisplayMode; 
			}
			set 
			{
				this.displayDisplayMode = value; 
			}
		}
		/// <summary>
		/// Persistence setting stored as an int; no unit or range is enforced here.
		/// </summary>
		public int DisplayPersistence
		{
			get 
			{
				return this.displayPersistence; 
			}
			set 
			{
				this.displayPersistence = value; 
			}
		}
		/// <summary>
		/// Filtering setting as an int code, 0 until set.
		/// </summary>
		public int AcquisitionFiltering
		{
			get 
			{
				return this.acquisitionFiltering; 
			}
			set 
			{
				this.acquisitionFiltering = value; 
			}
		}
		/// <summary>
		/// The Show settings mix types. ShowViewMemories, ShowCursors and ShowCurrentData are ints,
		/// while ShowShowLastAcq, ShowZoomPanel and the ShowCursorDataCh flags are
		/// OnOffEnumFullText, so code filling this object must use the matching type for each one.
		/// </summary>
		public int ShowViewMemories
		{
			get 
			{
				return this.showViewMemories; 
			}
			set 
			{
				this.showViewMemories = value; 
			}
		}
		public OnOffEnumFullText ShowShowLastAcq
		{
			get 
			{
				return this.showShowLastAcq; 
			}
			set 
			{
				this.showShowLastAcq = value; 
			}
		}
		public int ShowCursors
		{
			get 
			{
				return this.showCursors; 
			}
			set 
			{
				this.showCursors = value; 
			}
		}
		public int ShowCurrentData
		{
			get 
			{
				return this.showCurrentData; 
			}
			set 
			{
				this.showCurrentData = value; 
			}
		}
		public OnOffEnumFullText ShowZoomPanel
		{
			get 
			{
				return this.showZoomPanel; 
			}
			set 
			{
				this.showZoomPanel = value; 
			}
		}
		/// <summary>
		/// Time base as an int code; TimeUnits and TimeBaseXYSampling are separate int settings
		/// stored next to it.
		/// </summary>
		public int TimeBaseTimeBase
		{
			get 
			{
				return this.timeBaseTimeBase; 
			}
			set 
			{
				this.timeBaseTimeBase = value; 
			}
		}
		public int TimeBaseXYSampling
		{
			get 
			{
				return this.timeBaseXYSampling; 
			}
			set 
			{
				this.timeBaseXYSampling = value; 
			}
		}
		/// <summary>
		/// Trigger settings: the type, source, external source, slope and delay are int codes, and
		/// only the level is a float.
		/// </summary>
		public int TriggerType
		{
			get 
			{
				return this.triggerType; 
			}
			set 
			{
				this.triggerType = value; 
			}
		}
		public int TriggerSource
		{
			get 
			{
				return this.triggerSource; 
			}
			set 
			{
				this.triggerSource = value; 
			}
		}
		public int TriggerSourceExt
		{
			get 
			{
				return this.triggerSourceExt; 
			}
			set 
			{
				this.triggerSourceExt = value; 
			}
		}
		/// <summary>
		/// TriggerLevel is compared exactly in Equals, so two levels that differ only in their last
		/// bits make two configurations unequal.
		/// </summary>
		public float TriggerLevel
		{
			get 
			{
				return this.triggerLevel; 
			}
			set 
			{
				this.triggerLevel = value; 
			}
		}
		public int TriggerSlope
		{
			get 
			{
				return this.triggerSlope; 
			}
			set 
			{
				this.triggerSlope = value; 
			}
		}
		public int TriggerDelay
		{
			get 
			{
				return this.triggerDelay; 
			}
			set 
			{
				this.triggerDelay = value; 
			}
		}
		/// <summary>
		/// Time units as an int code, independent of TimeBaseTimeBase.
		/// </summary>
		public int TimeUnits
		{
			get 
			{
				return this.timeUnits; 
			}
			set 
			{
				this.timeUnits = value; 
			}
		}
		/// <summary>
		/// One cursor-data flag per channel, ShowCursorDataCh1 to ShowCursorDataCh8, each compared
		/// separately in Equals.
		/// </summary>
		public OnOffEnumFullText ShowCursorDataCh1
		{
			get 
			{
				return this.showCursorDataCh1; 
			}
			set 
			{
				this.showCursorDataCh1 = value; 
			}
		}
        public OnOffEnumFullText ShowCursorDataCh2
        {
            get
            {
                return this.showCursorDataCh2;
            }
            set
            {
                this.showCursorDataCh2 = value;
            }
        }
        public OnOffEnumFullText ShowCursorDataCh3
        {
            get
            {
                return this.showCursorDataCh3;
            }
            set
            {
                this.showCursorDataCh3 = value;
            }
        }
        public OnOffEnumFullText ShowCursorDataCh4
        {
            get
            {
                return this.showCursorDataCh4;
            }
            set
            {
                this.showCursorDataCh4 = value;
            }
        }
        public OnOffEnumFullText ShowCursorDataCh5
        {
            get
            {
                return showCursorDataCh5;
            }
            set
            {
                showCursorDataCh5 = value;
            }
        }
        public OnOffEnumFullText ShowCursorDataCh6
        {
            get
            {
                return showCursorDataCh6;
            }
            set
            {
                showCursorDataCh6 = value;
            }
        }
        public OnOffEnumFullText ShowCursorDataCh7
        {
            get
            {
                return showCursorDataCh7;
            }
            set
            {
                showCursorDataCh7 = value;
            }
        }
        public OnOffEnumFullText ShowCursorDataCh8
        {
            get
            {
                return showCursorDataCh8;
            }
            set
            {
                showCursorDataCh8 = value;
            }
        }
        /// <summary>
        /// Cursor positions are floats and start at 0 because their fields have no initializer; no
        /// range is enforced.
        /// </summary>
        public float Cursor1Pos
		{
			get 
			{
				return this.cursor1Pos; 
			}
			set 
			{
				this.cursor1Pos = value; 
			}
		}
		public float Cursor2Pos
		{
			get 
			{
				return this.cursor2Pos; 
			}
			set 
			{
				this.cursor2Pos = value; 
			}
		}
		/// <summary>
		/// Window location as a Point, (0,0) until set; Equals compares both X and Y.
		/// </summary>
		public Point WindowLocation
		{
			get 
			{
				return this.windowLocation; 
			}
			set 
			{
				this.windowLocation = value; 
			}
		}
		/// <summary>
		/// Window size is 800 by 595 on a new instance, from the field initializer, and the setter
		/// replaces it as a whole.
		/// </summary>
		public Size WindowSize
		{
			get 
			{
				return this.windowSize; 
			}
			set 
			{
				this.windowSize = value; 
			}
		}
		/// <summary>
		/// Window state is stored and serialized with the rest, but it is the one setting that
		/// Equals does not compare.
		/// </summary>
		public FormWindowState WindowState
		{
			get 
			{
				return this.windowState; 
			}
			set 
			{
				this.windowState = value; 
			}
		}
		/// <summary>
		/// A double that is 0 until set and is compared exactly in Equals.
		/// </summary>
		public double DockRightPortion
		{
			get 
			{
				return this.dockRightPortion; 
			}
			set 
			{
				this.dockRightPortion = value; 
			}
		}
		/// <summary>
		/// Splitter setting as an int, 0 until set.
		/// </summary>
		public int Splitter
		{
			get 
			{
				return this.splitter; 
			}
			set 
			{
				this.splitter = value; 
			}
		}
		/// <summary>
		/// Colours are kept as int values rather than Color, so any conversion to or from Color
		/// happens in the code that uses this object. Every colour starts at 0.
		/// </summary>
		public int BackGroundColor
		{
			get 
			{
				return this.backGroundColor; 
			}
			set 
			{
				this.backGroundColor = value; 
			}
		}
		public int AxisColor
		{
			get 
			{
				return this.axisColor; 
			}
			set 
			{
				this.axisColor = value; 
			}
		}
		public int GridColor
		{
			get 
			{
				return this.gridColor; 
			}
			set 
			{
				this.gridColor = value; 
			}
		}
		public int Cursor1Color
		{
			get 
			{
				return this.cursor1Color; 
			}
			set 
			{
				this.cursor1Color = value; 
			}
		}
		public int Cursor2Color
		{
			get 
			{
				return this.cursor2Color; 
			}
			set 
			{
				this.cursor2Color = value; 
			}
		}
		/// <summary>
		/// Last-acquisition colours for channels 1 and 2 are declared here; the ones for channels 3
		/// to 8 follow XYColor.
		/// </summary>
		public int LastAcquisition1Color
		{
			get 
			{
				return this.lastAcquisition1Color; 
			}
			set 
			{
				this.lastAcquisition1Color = value; 
			}
		}
		public int LastAcquisition2Color
		{
			get 
			{
				return this.lastAcquisition2Color; 
			}
			set 
			{
				this.lastAcquisition2Color = value; 
			}
		}
		/// <summary>
		/// Memory colours are indexed by memory (1 or 2) and by channel. Channels 1 and 2 appear
		/// here, and channels 3 to 8 of both memories appear further down.
		/// </summary>
		public int Memory1Ch1Color
		{
			get 
			{
				return this.memory1Ch1Color; 
			}
			set 
			{
				this.memory1Ch1Color = value; 
			}
		}
		public int Memory1Ch2Color
		{
			get 
			{
				return this.memory1Ch2Color;
			}
			set 
			{
				this.memory1Ch2Color = value; 
			}
		}
		public int Memory2Ch1Color
		{
			get 
			{
				return this.memory2Ch1Color; 
			}
			set 
			{
				this.memory2Ch1Color = value; 
			}
		}
		public int Memory2Ch2Color
		{
			get 
			{
				return this.memory2Ch2Color; 
			}
			set 
			{
				this.memory2Ch2Color = value; 
			}
		}
		/// <summary>
		/// Colour for the XY display, separate from the per-channel colours.
		/// </summary>
		public int XYColor
		{
			get 
			{
				return this.xYColor; 
			}
			set 
			{
				this.xYColor = value; 
			}
		}

        /// <summary>
        /// Start of the last-acquisition colours for channels 3 to 8, in the same int form as
        /// LastAcquisition1Color.
        /// </summary>
        public int LastAcquisition3Color
        {
            get
            {
                return this.lastAcquisition3Color;
            }
            set
            {
                this.lastAcquisition3Color = value;
            }
        }
        public int LastAcquisition4Color
        {
            get
            {
                return this.lastAcquisition4Color;
            }
            set
            {
                this.lastAcquisition4Color = value;
            }
        }
        public int LastAcquisition5Color
        {
            get
            {
                return this.lastAcquisition5Color;
            }
            set
            {
                this.lastAcquisition5Color = value;
            }
        }
        public int LastAcquisition6Color
        {
            get
            {
                return this.lastAcquisition6Color;
            }
            set
            {
                this.lastAcquisition6Color = value;
            }
        }
        public int LastAcquisition7Color
        {
            get
            {
                return this.lastAcquisition7Color;
            }
            set
            {
                this.lastAcquisition7Color = value;
            }
        }
        public int LastAcquisition8Color
        {
            get
            {
                return this.lastAcquisition8Color;
            }
            set
            {
                this.lastAcquisition8Color = value;
            }
        }
        /// <summary>
        /// Memory 1 colours for channels 3 to 8.
        /// </summary>
        public int Memory1Ch3Color
        {
            get
            {
                return this.memory1Ch3Color;
            }
            set
            {
                this.memory1Ch3Color = value;
            }
        }
        public int Memory1Ch4Color
        {
            get
            {
                return this.memory1Ch4Color;
            }
            set
            {
                this.memory1Ch4Color = value;
            }
        }
        public int Memory1Ch5Color
        {
            get
            {
                return this.memory1Ch5Color;
            }
            set
            {
                this.memory1Ch5Color = value;
            }
        }
        public int Memory1Ch6Color
        {
            get
            {
                return this.memory1Ch6Color;
            }
            set
            {
                this.memory1Ch6Color = value;
            }
        }
        public int Memory1Ch7Color
        {
            get
            {
                return this.memory1Ch7Color;
            }
            set
            {
                this.memory1Ch7Color = value;
            }
        }
        public int Memory1Ch8Color
        {
            get
            {
                return this.memory1Ch8Color;
            }
            set
            {
                this.memory1Ch8Color = value;
            }
        }
        /// <summary>
        /// Memory 2 colours for channels 3 to 8; together with the ones above, every memory and
        /// channel pair from 1 to 8 has its own colour property.
        /// </summary>
        public int Memory2Ch3Color
        {
            get
            {
                return this.memory2Ch3Color;
            }
            set
            {
                this.memory2Ch3Color = value;
            }
        }
        public int Memory2Ch4Color
        {
            get
            {
                return this.memory2Ch4Color;
            }
            set
            {
                this.memory2Ch4Color = value;
            }
        }
        public int Memory2Ch5Color
        {
            get
            {
                return this.memory2Ch5Color;
            }
            set
            {
                this.memory2Ch5Color = value;
            }
        }
        public int Memory2Ch6Color
        {
            get
            {
                return this.memory2Ch6Color;
            }
            set
            {
                this.memory2Ch6Color = value;
            }
        }
        public int Memory2Ch7Color
        {
            get
            {
                return this.memory2Ch7Color;
            }
            set
            {
                this.memory2Ch7Color = value;
            }
        }
        public int Memory2Ch8Color
        {
            get
            {
                return this.memory2Ch8Color;
            }
            set
            {
                this.memory2Ch8Color = value;
            }
        }
        /// <summary>
        /// Backing fields for the properties above. None of them has an initializer except
        /// windowSize, so each holds 0 or its type's default until a setter runs.
        /// </summary>
        private int ch1Input;
		private OnOffEnumFullText ch1Invert;
		private int ch1Scale;
		private int ch1Coupling;
		private int ch2Input;
		private OnOffEnumFullText ch2Invert;
		private int ch2Scale;
		private int ch2Coupling;
        private int ch3Input;
        private OnOffEnumFullText ch3Invert;
        private int ch3Scale;
        private int ch3Coupling;
        private int ch4Input;
        private OnOffEnumFullText ch4Invert;
        private int ch4Scale;
        private int ch4Coupling;
        private int ch5Input;
        private OnOffEnumFullText ch5Invert;
        private int ch5Scale;
        private int ch5Coupling;
        private int ch6Input;
        private OnOffEnumFullText ch6Invert;
        private int ch6Scale;
        private int ch6Coupling;
        private int ch7Input;
        private OnOffEnumFullText ch7Invert;
        private int ch7Scale;
        private int ch7Coupling;
        private int ch8Input;
        private OnOffEnumFullText ch8Invert;
        private int ch8Scale;
        private int ch8Coupling;
        private int acquisitionMode;
		private OnOffEnumFullText displayXYMode;
		private OnOffEnumFullText displayXYAverage;
		private int displayDisplayMode;
		private int displayPersistence;
		private int acquisitionFiltering;
		private int showViewMemories;
		private OnOffEnumFullText showShowLastAcq;
		private int showCursors;
		private int showCurrentData;
		private OnOffEnumFullText showZoomPanel;
		private int timeBaseTimeBase;
		private int timeBaseXYSampling;
		private int triggerType;
		private int triggerSource;
		private int triggerSourceExt;
		private float triggerLevel;
		private int triggerSlope;
		private int triggerDelay;
		private int timeUnits;
		private OnOffEnumFullText showCursorDataCh1;
        private OnOffEnumFullText showCursorDataCh2;
        private OnOffEnumFullText showCursorDataCh3;
        private OnOffEnumFullText showCursorDataCh4;
        private OnOffEnumFullText showCursorDataCh5;
        private OnOffEnumFullText showCursorDataCh6;
        private OnOffEnumFullText showCursorDataCh7;
        private OnOffEnumFullText showCursorDataCh8;
        private float cursor1Pos;
		private float cursor2Pos;
		private Point windowLocation;
		/// <summary>
		/// The only default window geometry: 800 wide and 595 high, while the location stays at
		/// (0,0).
		/// </summary>
		private Size windowSize = new System.Drawing.Size(800, 595);
		private FormWindowState windowState;
		private double dockRightPortion;
		private int splitter;
		private int backGroundColor;
		private int axisColor;
		private int gridColor;
		private int cursor1Color;
		private int cursor2Color;
		private int lastAcquisition1Color;
		private int lastAcquisition2Color;
		private int memory1Ch1Color;  
		private int memory1Ch2Color;  
		private int memory2Ch1Color;  
		private int memory2Ch2Color;  
		private int xYColor;
        private int lastAcquisition3Color;
        private int lastAcquisition4Color;
        private int lastAcquisition5Color;
        private int lastAcquisition6Color;
        private int lastAcquisition7Color;
        private int lastAcquisition8Color;
        private int memory1Ch3Color;
        private int memory1Ch4Color;
        private int memory1Ch5Color;
        private int memory1Ch6Color;
        private int memory1Ch7Color;
        private int memory1Ch8Color;
        private int memory2Ch3Color;
        private int memory2Ch4Color;
        private int memory2Ch5Color;
        private int memory2Ch6Color;
        private int memory2Ch7Color;
        private int memory2Ch8Color;
    }
}
