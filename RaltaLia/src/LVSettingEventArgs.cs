/*
 * Carries the old and new values of a changed setting; LVSetting passes both as ToString text, not
 * as the typed values.
 */
using System;

namespace RaltaLia
{
	/// <summary>
	/// Description résumée de LVSettingEventArgs.
	/// </summary>
	public class LVSettingEventArgs : EventArgs
	{
		protected object mOldValue;
		protected object mNewValue;

		public LVSettingEventArgs(object oldValue, object newValue)
		{
			mOldValue = oldValue;
			mNewValue = newValue;
		}

		public object OldValue
		{
			get { return mOldValue; }
		}

		public object NewValue
		{
			get { return mNewValue; }
		}
	}
}
