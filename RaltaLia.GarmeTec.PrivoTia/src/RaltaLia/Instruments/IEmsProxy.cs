using RaltaLia.GarmeTec.PrivoTia;
using static RaltaLia.GarmeTec.PrivoTia.BraviBexGlobal;

namespace RaltaLia.Instruments
{
	public interface IEmsProxy
	{
		/// <summary>
		/// Enables specifying the 8960 board revision before its initialization
		/// 0 for A
		/// 1 for B
		/// </summary>
		void SetRevisionBoard(int revisionBoard);

        /// <param name="instrument">GUID in string format</param>
        void ActivateInstrument(string instrument);

        /// <summary>
        /// All instruments need it, They ask it to the proxy to update on their GUI
        /// Each proxy will update its data accordingly.
        /// </summary>
        void AIChanged(int[] types);

		/// <summary>
		/// All instruments need it, They ask it to the proxy to update on their GUI
		/// Each proxy will update its data accordingly.
		/// float[] max is the list of new max values for AIs
		/// </summary>
		void AIMaxChanged(float[] max);

		/// <summary>
		/// All instruments need it, They ask it to the proxy to update on their GUI
		/// Each proxy will update its data accordingly.
		/// float[] min is the list of new min values for AIs
		/// </summary>
		void AIMinChanged(float[] min);

		/// <summary>
		/// All instruments need it, They ask it to the proxy to update on their GUI
		/// Each proxy will update its data accordingly.
		/// </summary>
		void UnitsChanged(int unitsType);

		/// <summary>
		/// All instruments need it, They ask it to the proxy to update on their GUI
		/// Each proxy will update its data accordingly.
		/// </summary>
		void AvailablePackages(int[] packages9063, int packages8960);


		/// <summary>
		/// 50 or 60Hz
		/// </summary>
		void SetACNetwork(ACNetwork networkFreq);


		/// <summary>
		/// For FormFactor.USA &amp; FormFactor.INTERNATIONAL
		/// </summary>
		void SetFormFactor(BraviBexGlobal.FormFactor formfactor);

		void StopChopper();
		void StopPmsm();
		void StopVelo();
		void StopGeneratorCtrl();
		int GetGeneratorLastError();
		int GetSynchroscopeLastError();
		void StopHomeEnergy();
		void StopThyristor();
		void StopSvc();
		void StopHvdc();
		void StopPWMRectifier();
		int GetPwmRectifierLastError();
		void StopSynchroscope();
		void StopStatCom();
		void StopDfig();
		void Stop8960();
		void Stop8540();

		void Reconnect8960();
		void ReconnectChopper();
		void ReconnectThyristor();
		void ReconnectHomeEnergy();
		void ReconnectPWMRectifier();
		void ReconnectPmsm();
		void ReconnectGeneratorCtrl();
		void ReconnectHvdc();
		void ReconnectSvc();
		void ReconnectStatCom();
		void ReconnectDfig();

		void SetConnectionState(string serialNumber, ConnectionState state);

		/// <summary>
		/// Used by instruments to know if to disable controls or not.
		/// </summary>
		ConnectionState GetConnectionState();
		void Set8960NotAvailable();
		void Set8960Available();

		/// <summary>
		/// sets the best index for DAI.
		/// </summary>
		void SetDAIOpened(int moduleIndex);
		void SetDAIClosed();

		/// <summary>
		/// used to pass it as settings when generating new windows
		/// </summary>
		void DAISlaveAvailable(bool value);

		/// <summary>
		/// used to pass it as settings when generating new windows
		/// </summary>
		void SetModuleIndexForScadaStatCom(int index, IEmsDaiController controller);
		void SetModuleIndexForPMSG(int index, IEmsDaiController controller);
		void SetModuleIndexForDFIGDual(int index, IEmsDaiController controller);


		/// <summary>
		/// Used to pass it as settings when generating new windows, 
		/// it make the PMSG toolbar able to start DFIG in this case.
		/// </summary>
		void EnablePmsg(bool value);

		void EnableSolarInverter(bool value);
		void EnableBess(bool value);
        bool IsSolarInverter();
        bool IsBess();

		void EnableDfigDual(bool value);
		void EnableApp(bool value);
		void SetContRefAtOpening();
		int GetIndex();

		void PauseInstruments();
		void ResumeInstruments();



	}
}
