/*
 * Defines the shared plumbing that instrument applications expose to a remote host. LVAppFormProxy
 * wraps one instrument main form and is reached through .NET remoting. Its table-setting and
 * table-data requests are marshalled onto the form's UI thread before the form is called. OPC
 * updates are posted to that thread without waiting. Most other members are overridable no-ops or
 * neutral defaults for instrument-specific proxies. The rest of the file holds instrument
 * constants, battery enums with translation attributes, and the application settings.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;
using System.Threading;

using RaltaLia.Instruments;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Settings;


using RaltaLia.GarmeTec.PrivoTia;


namespace RaltaLia.GarmeTec.PrivoTia
{
    /// <summary>
    /// Holds one Form for its whole life and forwards calls to it. Because it derives from
    /// MarshalByRefObject, remote callers get a reference, and each call arrives on a remoting
    /// thread rather than on the form's UI thread.
    /// </summary>
    public class LVAppFormProxy : MarshalByRefObject, IWindowsFormProxy, IEmsProxy, IDataInstrumentProxy, ISerializableProxy, IEmsOpcProxy
    {
        public LVAppFormProxy(Form form)
        {
            // The form must not be null. The constructor subscribes to its Closing event
            // immediately, and every forwarding method dereferences this field.
            mInstrumentMainForm = form;
            form.Closing += new CancelEventHandler(form_Closing);
            mInstrumentIsClosing = false;
        }

        private void form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Once the form starts closing this flag is never cleared again. It is protected so
            // that derived proxies can test it.
            mInstrumentIsClosing = true;
        }

        public System.Windows.Forms.Form Owner
        {
            // This property is write-only and passes the value straight to Form.Owner.
            set
            {
                mInstrumentMainForm.Owner = value;
            }
        }
        public virtual void Close()
        {}

        public object GetRealObject()
        {
            return mInstrumentMainForm;
        }

        public virtual void SetLanguage(string language)
        {}

        public virtual void ResetSettings()
        {}

        public void Show()
        {
            // Like the table requests, a call from a remoting thread runs on the form's UI thread.
            if (mInstrumentMainForm.InvokeRequired)
            {
                mInstrumentMainForm.Invoke(new MethodInvoker(Show));
            }
            else
            {
                mInstrumentMainForm.Show();
            }
        }

        public void Activate()
        {
            if (mInstrumentMainForm.InvokeRequired)
            {
                mInstrumentMainForm.Invoke(new MethodInvoker(Activate));
            }
            else
            {
                mInstrumentMainForm.Activate();
            }
        }

        /// <summary>
        /// Its signature matches GetTableSetting exactly, so Control.Invoke can call the method
        /// back on the UI thread with the same ref parameters.
        /// </summary>
        public delegate void GetTableSettingThreadSafe(ref string instrument, ref string instrumentName, ref ArrayList setting);
        public virtual void GetTableSetting(ref string instrument, ref string instrumentName, ref ArrayList setting)
        {
            // When this is called from a remoting thread, it re-enters itself through Invoke on
            // the form's thread. On that second pass InvokeRequired is false, so the else branch
            // does the real work.
            if(mInstrumentMainForm.InvokeRequired)
            {
                object []parameter = new object[] {instrument, instrumentName, setting};
                // Invoke blocks until the UI thread has run the call. Reflection writes the final
                // ref values back into the parameter array, which is why the three values are read
                // out of the array afterwards. Without that copy-back, the caller would see its
                // original arguments.
                mInstrumentMainForm.Invoke(new GetTableSettingThreadSafe(GetTableSetting), parameter);
                instrument = (string) parameter[0];
                instrumentName = (string) parameter[1];
                setting = (ArrayList) parameter[2];
            }
            else
            {
        ((InstrumentModuleForm)mInstrumentMainForm).GetTableSetting(ref instrument, ref instrumentName, ref setting);
            }
            
        }

        public delegate void GetTableSettingPart2ThreadSafe(ref string instrument, ref string instrumentName, ref ArrayList setting);
        public virtual void GetTableSettingPart2(ref string instrument, ref string instrumentName, ref ArrayList setting)
        {
            // Follows the same marshal, copy back, then call-the-form pattern as GetTableSetting,
            // but asks the form for the second part of the table setting.
            if (mInstrumentMainForm.InvokeRequired)
            {
                object[] parameter = new object[] { instrument, instrumentName, setting };
                mInstrumentMainForm.Invoke(new GetTableSettingPart2ThreadSafe(GetTableSettingPart2), parameter);
                instrument = (string) parameter[0];
                instrumentName = (string) parameter[1];
                setting = (ArrayList) parameter[2];
            }
            else
            {
                ((InstrumentModuleForm)mInstrumentMainForm).GetTableSettingPart2(ref instrument, ref instrumentName, ref setting);
            }
        }

        public delegate void GetTableDataThreadSafe(ref ArrayList data);
        public virtual void GetTableData(ref ArrayList data)
        {
            // Only the data list travels here, and it is copied back from slot 0 after Invoke
            // returns.
            if(mInstrumentMainForm.InvokeRequired)
            {
                object[] parameter = new object[] { data };
                mInstrumentMainForm.Invoke(new GetTableDataThreadSafe(GetTableData), parameter);
                data = (ArrayList) parameter[0];
            }
            else
            {
        ((InstrumentModuleForm)mInstrumentMainForm).GetTableData(ref data);
            }
            
        }

        public delegate void GetTableDataPart2ThreadSafe(ref ArrayList data);
        public virtual void GetTableDataPart2(ref ArrayList data)
        {
            if (mInstrumentMainForm.InvokeRequired)
            {
                object[] parameter = new object[] { data };
                // This reuses the GetTableDataThreadSafe delegate. Its signature is identical, so
                // the call still lands on GetTableDataPart2.
                mInstrumentMainForm.Invoke(new GetTableDataThreadSafe(GetTableDataPart2), parameter);
                data = (ArrayList) parameter[0];
            }
            else
            {
                ((InstrumentModuleForm)mInstrumentMainForm).GetTableDataPart2(ref data);
            }
        }

        /// <summary>
        /// Both arguments are ignored, and this method has no override point because it is not
        /// virtual.
        /// </summary>
        public void SetMWGain(int port, int gain)
        {
            return;
        }

        public void SetRFPower(bool rfPower)
        {
            return;
        }

        /// <summary>
        /// Returning null gives the remoting object an infinite lease, so a remote client's
        /// reference is never reclaimed while the application runs.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // forever
            return null;
        }

        /// <summary>
        /// The base proxy has no settings to give, so it returns null. Callers must handle null
        /// unless a derived proxy overrides this.
        /// </summary>
        public virtual IEmsSerializable GetSettings()
        {
            // to be overriden
            return null;
        }
        public virtual void SetSettings(IEmsSerializable settings)
        {
            // to be overriden
        }
        public virtual void SetSettings(IEmsSerializable settings, string daiVersion)
        {
            // to be overriden
        }

        /// <summary>
        /// The base class always returns 0. It ignores instrumentIndex, which starts at -1.
        /// </summary>
        public virtual int GetIndex()
        {
            return 0;
        }

        public delegate void AIChangedThreadSafe(int[] types);
        /// <summary>
        /// The members from here on are empty defaults for notifications, stops and reconnects. A
        /// derived proxy overrides only the ones its instrument handles.
        /// </summary>
        public virtual void AIChanged(int[] types)
        {}

        public delegate void AIMaxChangedThreadSafe(float[] max);
        public virtual void AIMaxChanged(float[] max)
        {}

        public delegate void AIMinChangedThreadSafe(float[] min);
        public virtual void AIMinChanged(float[] min)
        {}

        public delegate void UnitsChangedThreadSafe(int units);
        public virtual void UnitsChanged(int unitsType)
        {}

        public delegate void AvailablePackagesThreadSafe(int[] packages9063, int packages8960);
        public virtual void AvailablePackages(int[] packages9063, int packages8960)
        {}

        public virtual void ActivateInstrument(string instrument)
        {}
        public virtual void StopChopper()
        {}

        public virtual void StopPmsm()
        {}

        public virtual void StopVelo()
        {}

        public virtual void StopGeneratorCtrl()
        {}
        public virtual int GetGeneratorLastError()
        {
            return 0;
        }
        public virtual int GetSynchroscopeLastError()
        {
            return 0 ;
        }

        public virtual void StopHomeEnergy()
        {}

        public virtual void StopThyristor()
        {}

        public virtual void StopSvc()
        {}

        public virtual void StopHvdc()
        {}

        public virtual void StopPWMRectifier()
        {}

        public virtual int GetPwmRectifierLastError()
        {
            return 0;
        }
        public virtual void StopSynchroscope()
        {}

        public virtual void StopStatCom()
        {}

        public virtual void StopDfig()
        {}

        public virtual void Stop8960()
        {}

        public virtual void Stop8540()
        {}

        public virtual void Reconnect8960()
        {}

        public virtual void ReconnectChopper()
        {}
        public virtual void ReconnectThyristor()
        {}
        public virtual void ReconnectHomeEnergy()
        {}
        public virtual void ReconnectPWMRectifier()
        {}
        public virtual void ReconnectPmsm()
        {}
        public virtual void ReconnectGeneratorCtrl()
        {}
        public virtual void ReconnectHvdc()
        {}
        public virtual void ReconnectSvc()
        {}
        public virtual void ReconnectStatCom()
        {}
        public virtual void ReconnectDfig()
        {}

        public delegate void SetConnectionStateThreadSafe(string serialNumber, BraviBexGlobal.ConnectionState state);
        public virtual void SetConnectionState(string serialNumber, BraviBexGlobal.ConnectionState state)
        {}

        /// <summary>
        /// Unless this is overridden, every proxy reports itself as unconnected.
        /// </summary>
        public virtual BraviBexGlobal.ConnectionState GetConnectionState()
        {
            return BraviBexGlobal.ConnectionState.Unconnected;
        }

        public delegate void SetACNetworkThreadSafe(BraviBexGlobal.ACNetwork network);
        public virtual void SetACNetwork(BraviBexGlobal.ACNetwork network)
        {
            
        }

        public delegate void SetFormFactorThreadSafe(BraviBexGlobal.FormFactor formFactor);
        public virtual void SetFormFactor(BraviBexGlobal.FormFactor formFactor)
        {}
        public delegate void SetRevisionBoardThreadSafe(int revisionBoard);
        public virtual void SetRevisionBoard(int revisionBoard)
        {}

        public delegate void SetLanguageGoodThread(string language);

        public delegate void UpdateFromOpcThreadSafe(IDataInstrument data);
        /// <summary>
        /// Unlike the table requests, this one posts the update with BeginInvoke and returns
        /// without waiting. There is no ref output to carry back, so the caller is never blocked by
        /// the UI thread.
        /// </summary>
        public void UpdateFromOpc(IDataInstrument data)
        {
            if (mInstrumentMainForm.InvokeRequired)
            {
                mInstrumentMainForm.BeginInvoke(new UpdateFromOpcThreadSafe(UpdateFromOpc), new object[] { data });
            }
            else
            {
                ((OpcInstrumentModuleForm)mInstrumentMainForm).UpdateFromOpc(data);
            }
        }

        public virtual void Set8960NotAvailable()
        {}

        public virtual void Set8960Available()
        {}

        public virtual void SetDAIOpened(int moduleIndex)
        {}

        public virtual void SetDAIClosed()
        {}

        public virtual void DAISlaveAvailable(bool value)
        {}

        public virtual void SetModuleIndexForScadaStatCom(int index, IEmsDaiController controller)
        {}

        public virtual void SetModuleIndexForPMSG(int index, IEmsDaiController controller)
        {}

        public virtual void SetModuleIndexForDFIGDual(int index, IEmsDaiController controller)
        {}
        public virtual void EnablePmsg(bool value)
        {

        }

        public virtual void EnableSolarInverter(bool value)
        {

        }

        public virtual void EnableBess(bool value)
        {

        }

        public virtual bool IsSolarInverter()
        {
            return false;
        }

        public virtual bool IsBess()
        {
            return false;
        }

        public virtual void EnableDfigDual(bool value)
        {
            
        }

        public virtual void EnableApp(bool value)
        {

        }
        public void SetCurrentLanguage(string language)
        {
            // This changes the cultures of the calling thread only. When the call comes through
            // remoting, that is the thread servicing the call, not the form's UI thread.
            // CreateSpecificCulture throws for a culture name it does not recognize.
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(language);
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(language);
        }

        public virtual void SetContRefAtOpening()
        {}

        public virtual void PauseInstruments()
        {}

        public virtual void ResumeInstruments()
        {}

        internal void KeepInstrumentOnTop(object sender, EventArgs e)
        {
            // Repositions the form's window using its current location and size, so only the
            // z-order and window flags passed here change.
            Win32.SetWindowPos((uint)mInstrumentMainForm.Handle, -1, mInstrumentMainForm.Location.X, mInstrumentMainForm.Location.Y, mInstrumentMainForm.Width, mInstrumentMainForm.Height, 67);
        }



        #region Instance Variables

        protected bool mInstrumentIsClosing;
        protected Form mInstrumentMainForm;
        /// <summary>
        /// Starts at -1. No code shown here assigns it.
        /// </summary>
        protected int instrumentIndex = -1;
        #endregion
    }

    #region TranslationStrings

    /// <summary>
    /// Holds the control constants and enums for the 8540 instrument. The Translation attributes
    /// pair a resource set name with a key for each enum value.
    /// </summary>
    public class BraviBex8540
    {
        public enum Power
        {
            Stop,
            Start
        }

        public enum Function
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeTorque2Quad")]
            Torque2Quad,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeCSpeedCW")]
            CSPrimeMoverCW,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "TypeCSpeedCCW")]
            CSPrimeMoverCCW
        }

        public const float DEFAULT_SPEED = 0; // rpm
        public const float DEFAULT_TORQUE = 0; // Nm
        public const StartStopStatus DEFAULT_OP_STATUS = StartStopStatus.Stop;
        /// <summary>
        /// By default the instrument starts in clockwise constant-speed prime mover mode.
        /// </summary>
        public const Function DEFAULT_LD_TYPE = Function.CSPrimeMoverCW;
        public const int NB_8540_DATA = 2;
        public const int NB_8540_DATA_BYTES = 4;
        /// <summary>
        /// Names a different resource set from the one used by the Translation attributes on
        /// Function above.
        /// </summary>
        public const string RESOURCES = "RaltaLia.Instruments.LV8540Ctrl.Resources.Translation.Strings";
    }

    public class BraviBexBatteryModule
    {
        public const int NB_BATTERY_DATA = 90;
        public const int NB_BATTERY_DATA_BYTES = 4;
        public enum CellControlEnum
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "BatteryAuto")]
            Auto,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "BatteryOff")]
            Off,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "BatteryDischarge")]
            Discharge
        }

        public enum BatteryType
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "BMTypeLithiumIon")]
            LithiumIon
        }

        /// <summary>
        /// Each value starts with an underscore because a C# identifier cannot begin with a digit.
        /// The attribute keys carry the plain display names.
        /// </summary>
        public enum BatteryConfiguration
        {
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Type13S3P")]
            _13S3P,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Type13S1P")]
            _13S1P,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Type2X13S3P")]
            _2X13S3P,
            [Translation("RaltaLia.GarmeTec.PrivoTia.Resources.Translation.Strings", "Type3X13S3P")]
            _3X13S3P
        }
    }

    #endregion

    /// <summary>
    /// Builds a fixed list of four application settings. Each setting's id is taken from the
    /// Setting enum, and the typed indexer looks it up with the same enum.
    /// </summary>
    public class LVAppSettings : LVCommonSettings
    {
        public enum Setting
        {
            Language,
            Version,
            FromYear,
            ToYear
        }

        public LVAppSettings()
        {
            // The language setting defaults to "en" and has no validators.
            mSettings.Add(new LVSetting("en", (int)Setting.Language, typeof(string), (IValidater[])null));
            // GetExecutingAssembly returns the assembly containing this code, so the Version
            // setting is this library's product version, not necessarily the host executable's.
            FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            mSettings.Add(new LVSetting(fileInfo.ProductVersion, (int)Setting.Version, typeof(string)));
            mSettings.Add(new LVSetting(2009, (int)Setting.FromYear, typeof(int)));
            // ToYear is taken from the clock each time the object is constructed. FromYear stays
            // fixed at 2009.
            mSettings.Add(new LVSetting(DateTime.Now.Year, (int)Setting.ToYear, typeof(int)));
        }

        /// <summary>
        /// This hides the base int indexer so that callers can write settings[Setting.Language]. It
        /// casts the enum back to the same int used as the id in the constructor.
        /// </summary>
        public new LVSetting this[Setting s]
        {
            get
            {
                return base[(int)s];
            }
        }
        /// <summary>
        /// Overridden as a no-op, so a settings change triggers nothing here.
        /// </summary>
        protected override void OnSettingsChanged(object sender, EventArgs args)
        {

        }
    }
}
