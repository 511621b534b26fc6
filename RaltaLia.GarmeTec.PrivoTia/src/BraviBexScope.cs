/*
 * Defines four scope point and channel counts as constants and four nested enums whose members
 * each carry resource keys for their display text. The class holds no state, since its constructor
 * is empty, so callers reach everything through the type, as in BraviBexScope.Input.E1 or
 * BraviBexScope.NB_SCOPE_CHANNEL.
 */
using System;
using System.ComponentModel;
using RaltaLia.Settings;
using RaltaLia.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
	public class BraviBexScope
	{
		public BraviBexScope()
		{
		}
		#region "Enum"

		/// <summary>
		/// NB_SCOPE_ACQ_POINTS (1024) is exactly twice NB_SCOPE_HARD_ACQ_POINTS (512). These are
		/// const fields, so their values are copied into every assembly that reads them at build
		/// time, and a change only takes effect once those assemblies are rebuilt.
		/// </summary>
		public const int NB_SCOPE_ACQ_POINTS = 1024;
		public const int NB_SCOPE_HARD_ACQ_POINTS = 512;
		public const int NB_SCOPE_CHANNEL = 8;
		public const int NB_SCOPE_CHANNEL_EXT = 1;

		/// <summary>
		/// Values follow declaration order: Off is 0, E1–E4 are 1–4, I1–I4 are 5–8, P1–P4 are 9–12,
		/// AI1–AI8 are 13–20 and Pm is 21. Inserting a member shifts every later value, which
		/// changes any integer form of these settings.
		/// </summary>
		public enum Input
		{
			/// <summary>
			/// Each member repeats one key in both its DescriptionAttribute and its Translation
			/// attribute, and the Translation attribute also names the resource set; a new member
			/// needs both attributes.
			/// </summary>
			[DescriptionAttribute("LKEY_450")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_450")]
			Off,
			[DescriptionAttribute("E1")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","E1")]
			E1,
			[DescriptionAttribute("E2")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","E2")]
			E2,
			[DescriptionAttribute("E3")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","E3")]
			E3,
			[DescriptionAttribute("E4")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","E4")]
			E4,
			[DescriptionAttribute("LKEY_455")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_455")]
			I1,
			[DescriptionAttribute("LKEY_456")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_456")]
			I2,
			[DescriptionAttribute("LKEY_457")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_457")]
			I3,
			[DescriptionAttribute("LKEY_458")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_458")]
			I4,
			[DescriptionAttribute("P1")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","P1")]
			P1,
			[DescriptionAttribute("P2")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","P2")]
			P2,
			[DescriptionAttribute("P3")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","P3")]
			P3,
			[DescriptionAttribute("P4")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","P4")]
			P4,
			[DescriptionAttribute("LKEY_463")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_463")]
			AI1,
			[DescriptionAttribute("LKEY_464")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_464")]
			AI2,
			[DescriptionAttribute("LKEY_465")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_465")]
			AI3,
			[DescriptionAttribute("LKEY_466")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_466")]
			AI4,
			[DescriptionAttribute("LKEY_467")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_467")]
			AI5,
			[DescriptionAttribute("LKEY_468")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_468")]
			AI6,
			[DescriptionAttribute("LKEY_469")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_469")]
			AI7,
			[DescriptionAttribute("LKEY_470")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_470")]
			AI8,
			[DescriptionAttribute("LKEY_473")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_473")]
			Pm
		}

		/// <summary>
		/// Matches Input member for member, with None in place of Off, so the shared names have
		/// equal values (E1 is 1 and Pm is 21 in both) and a cast by value keeps the name. Sync, at
		/// 22, has no counterpart in Input.
		/// </summary>
		public enum SourceExt
		{
			/// <summary>
			/// Keys here are SourceExt followed by the member name, unlike the keys used in Input.
			/// </summary>
			[DescriptionAttribute("SourceExtNone")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtNone")]
			None,
			[DescriptionAttribute("SourceExtE1")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtE1")]
			E1,
			[DescriptionAttribute("SourceExtE2")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtE2")]
			E2,
			[DescriptionAttribute("SourceExtE3")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtE3")]
			E3,
			[DescriptionAttribute("SourceExtE4")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtE4")]
			E4,
			[DescriptionAttribute("SourceExtI1")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtI1")]
			I1,
			[DescriptionAttribute("SourceExtI2")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtI2")]
			I2,
			[DescriptionAttribute("SourceExtI3")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtI3")]
			I3,
			[DescriptionAttribute("SourceExtI4")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtI4")]
			I4,
			[DescriptionAttribute("SourceExtP1")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtP1")]
			P1,
			[DescriptionAttribute("SourceExtP2")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtP2")]
			P2,
			[DescriptionAttribute("SourceExtP3")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtP3")]
			P3,
			[DescriptionAttribute("SourceExtP4")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtP4")]
			P4,
			[DescriptionAttribute("SourceExtAI1")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtAI1")]
			AI1,
			[DescriptionAttribute("SourceExtAI2")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtAI2")]
			AI2,
			[DescriptionAttribute("SourceExtAI3")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtAI3")]
			AI3,
			[DescriptionAttribute("SourceExtAI4")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtAI4")]
			AI4,
			[DescriptionAttribute("SourceExtAI5")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtAI5")]
			AI5,
			[DescriptionAttribute("SourceExtAI6")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtAI6")]
			AI6,
			[DescriptionAttribute("SourceExtAI7")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtAI7")]
			AI7,
			[DescriptionAttribute("SourceExtAI8")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtAI8")]
			AI8,
			[DescriptionAttribute("SourceExtPm")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtPm")]
			Pm,
			[DescriptionAttribute("SourceExtSync")]
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","SourceExtSync")]
			Sync
		}


		/// <summary>
		/// AC is 0 and DC is 1. These members carry only a Translation attribute, so a lookup
		/// through DescriptionAttribute finds nothing here.
		/// </summary>
		public enum AcDcEnum 
		{
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_25")]
			AC,
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_26")]
			DC
		}

		/// <summary>
		/// Off is 0 and On is 1, so the values line up with false as 0 and true as 1.
		/// </summary>
		public enum OnOffEnumFullText 
		{
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_31")]
			Off,
			[Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings","LKEY_11")]
			On
		}
		

		#endregion "Enum"
	}
}
