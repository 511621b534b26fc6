/*
 * Talks to a battery module over HTTP and keeps the latest values it reported. BatteryComm's
 * public Read and Send methods start async requests through an HttpClient and do not await them.
 * That client must be assigned first, and assigning it also posts the current UTC time to the
 * module. Replies are parsed by finding field names in the raw JSON text with string searches, and
 * the results land in public properties and per-IC string arrays. Callers read those values once
 * DataReady, ConfigReady or SettingsReadyEvent reports completion. A Windows Forms timer raises
 * TimeOutEvent when a settings or network-list request takes longer than its interval. The
 * remaining types are settings containers compared field by field, JSON payload shapes and small
 * holders for hardware details.
 */
using RaltaLia.AcqInterfaces;
using RaltaLia.Instruments;
using RaltaLia.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RaltaLia.GarmeTec.PrivoTia
{
	/// <summary>
	/// Holds one module's last reading, settings and configuration, and has no locking. Its async
	/// continuations resume on the caller's synchronization context, which is the UI thread when
	/// the calls come from a form.
	/// </summary>
	public class BatteryComm
	{
		public event EventHandler SettingsReadyEvent;

		public event EventHandler TimeOutEvent;

		public BatteryComm()
		{
			// Room for three ICs. A slot stays null until ConvertData fills it, and a slot beyond
			// the current NbIcs keeps whatever an earlier read put there.
			this.VoltValue = new string[3][];
			this.TempValue = new string[3][];
			this.BalanceValue = new string[3][];
			// Every cell starts in Auto, and SetAsync sends that value unless SetCellControl
			// changes it.
			for (int i = 0; i < 13; i++)
			{
				this.cellControl[i] = BraviBexBatteryModule.CellControlEnum.Auto;
			}
			// A Windows Forms timer raises Tick through the message loop of the thread that runs
			// it, so OnTimeOutTick runs on that UI thread.
			this.timeOut = new System.Windows.Forms.Timer();
			this.timeOut.Interval = 8000;
			this.timeOut.Stop();
			this.timeOut.Tick += new EventHandler(this.OnTimeOutTick);
			this.TimeOut = false;
		}

		/// <summary>
		/// Taken from numberOfICs. A value above 1 makes ConvertData read the second IC block, and
		/// a value above 2 the third.
		/// </summary>
		public int NbIcs { get; set; }

		/// <summary>
		/// Indexed as [ic][cell]. Each entry is a raw reading divided by 10000 and formatted with
		/// four decimals in the current culture, so 36512 becomes 3.6512.
		/// </summary>
		public string[][] VoltValue { get; set; }

		public string[][] TempValue { get; set; }

		public string[][] BalanceValue { get; set; }

		/// <summary>
		/// Raw inputVoltage divided by 10000, so 480000 becomes 48.
		/// </summary>
		public float Voltage { get; set; }

		public float Current { get; set; }

		/// <summary>
		/// The highest of the first IC's 13 cell temperatures. It is never below 0 because the
		/// search starts from 0.
		/// </summary>
		public float Temperature { get; set; }

		/// <summary>
		/// stateOfCharge multiplied by 100, so 0.85 becomes 85.
		/// </summary>
		public float Soc { get; set; }

		/// <summary>
		/// Charging through Charged all come from the single stateMachineState number, so one read
		/// sets at most one of them true. Their numbers follow the order of
		/// BatteryParameters.State.
		/// </summary>
		public bool Charging { get; set; }

		public bool Discharging { get; set; }

		public bool Standby { get; set; }

		public bool Precharging { get; set; }

		public bool Balancing { get; set; }

		public bool Charged { get; set; }

		/// <summary>
		/// Discharged and the three flags below it come from one faultFlag number, in the order of
		/// BatteryParameters.FaultFlag: 4, 2, 1 and 3.
		/// </summary>
		public bool Discharged { get; set; }

		public bool Overcurrent { get; set; }

		public bool Overheat { get; set; }

		public bool Overvoltage { get; set; }

		/// <summary>
		/// Both flags are cleared when GetAsync starts and set again only after its reply is
		/// parsed. If the request or the parse throws, they stay false.
		/// </summary>
		public bool Connected { get; set; }

		public bool DataReady { get; set; }

		/// <summary>
		/// The five cell settings below are filled by GetAsyncSettings from the
		/// /BatteryModule/Settings reply.
		/// </summary>
		public float CellVoltage { get; set; }

		public float CellCurrent { get; set; }

		public float CutOffCurrent { get; set; }

		public float CutOffVoltage { get; set; }

		public float CellRatedCapacity { get; set; }

		public int BatteryType { get; set; }

		/// <summary>
		/// Set true by OnTimeOutTick and cleared at the start of each settings or network-list
		/// request.
		/// </summary>
		public bool TimeOut { get; set; }

		/// <summary>
		/// False while GetAsyncConfig runs, and true once all three strings have had their quotes
		/// removed.
		/// </summary>
		public bool ConfigReady { get; set; }

		public string SerialNumber { get; set; }

		public string BoardVersion { get; set; }

		public string SoftVersion { get; set; }

		/// <summary>
		/// SetAsync sends this value and TempLimitDischarge in the IC payload.
		/// </summary>
		public double TempLimitCharge { get; set; }

		public double TempLimitDischarge { get; set; }

		public string ModuleHostName { get; set; }

		public string[] ModuleListName { get; set; }

		/// <summary>
		/// Starts both name lookups at once and takes the first address of whichever wins. The
		/// network name gets up to 3 s, then the USB name gets up to 1 s more. If neither resolves
		/// in time, or a lookup throws, the method returns an empty string.
		/// </summary>
		public static string GetBaseAddressIP()
		{
			string result = "";
			try
			{
				Task<string> networkTask = Task<string>.Factory.StartNew(() =>
				{
					return Dns.GetHostAddresses("liionbattery.local")[0].ToString();
				});
				Task<string> usbTask = Task<string>.Factory.StartNew(() =>
				{
					return Dns.GetHostAddresses("liionbatteryusb.local")[0].ToString();
				});
				// WaitAny over a single task returns 0 when the task finished within 3000 ms and
				// -1 on timeout. A finished but failed lookup falls through to the USB name.
				if (Task.WaitAny(new Task[] { networkTask }, 3000) == 0 && !networkTask.IsFaulted)
				{
					result = networkTask.Result;
				}
				else if (usbTask.Wait(1000))
				{
					// Wait rethrows when the USB lookup failed, and the empty catch then leaves
					// result empty.
					result = usbTask.Result;
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Index 0 to 12. The value is only stored here and reaches the module on the next
		/// SendState.
		/// </summary>
		public void SetCellControl(int index, BraviBexBatteryModule.CellControlEnum value)
		{
			this.cellControl[index] = value;
		}

		/// <summary>
		/// Write-only. Every request uses a relative path, so the client's base address picks the
		/// module. It must be set before any Read or Send method, because each of them dereferences
		/// it.
		/// </summary>
		public HttpClient MasterModuleBatteryClient
		{
			set
			{
				this.masterModuleBatteryClient = value;
				// The returned task is not awaited, so the setter returns before the time reaches
				// the module.
				this.InitDateTime();
			}
		}

		/// <summary>
		/// Returns at once without awaiting. Callers poll DataReady, and a failure is never
		/// reported to them.
		/// </summary>
		public void ReadBatteryValues()
		{
			this.GetAsync();
		}

		/// <summary>
		/// Completion is signalled only through SettingsReadyEvent, and a timeout only through
		/// TimeOutEvent.
		/// </summary>
		public void ReadSettings()
		{
			this.GetAsyncSettings();
		}

		/// <summary>
		/// Completion is signalled only by ConfigReady becoming true.
		/// </summary>
		public void ReadConfig()
		{
			this.GetAsyncConfig();
		}

		public void ReadNetworkList()
		{
			this.GetNetworkListAsync();
		}

		public void DetectModuleOnNetwork()
		{
			this.SetCheckNetworkAsync();
		}

		public void SendState()
		{
			this.SetAsync();
		}

		private async Task GetAsync()
		{
			// Cleared before the request so readers can tell a read is under way.
			this.Connected = false;
			this.DataReady = false;
			HttpResponseMessage response = await this.masterModuleBatteryClient.GetAsync("/BatteryModule", default(CancellationToken));
			string jsonResponse = await response.Content.ReadAsStringAsync();
			this.ConvertData(jsonResponse);
			this.DataReady = true;
			this.Connected = true;
		}

		/// <summary>
		/// The timer does not cancel the request. If it fires first, TimeOut becomes true and the
		/// reply is dropped whenever it arrives.
		/// </summary>
		private async Task GetAsyncSettings()
		{
			this.TimeOut = false;
			this.timeOut.Interval = 8000;
			this.timeOut.Start();
			HttpResponseMessage response = await this.masterModuleBatteryClient.GetAsync("/BatteryModule/Settings", default(CancellationToken));
			this.timeOut.Stop();
			if (!this.TimeOut)
			{
				// The reply writes decimals with a dot, and Convert.ToSingle parses with the
				// current culture. Swapping in the culture's separator makes 4.2 read as 4,2 where
				// the comma is the separator.
				string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				string jsonResponse = await response.Content.ReadAsStringAsync();
				this.CellVoltage = Convert.ToSingle(this.GetFieldValue("batteryChargeCellVoltage", jsonResponse).Replace(".", decimalSeparator));
				this.CellCurrent = Convert.ToSingle(this.GetFieldValue("batteryChargeCellCurrent", jsonResponse).Replace(".", decimalSeparator));
				this.CutOffCurrent = Convert.ToSingle(this.GetFieldValue("batteryCutOffCellCurrent", jsonResponse).Replace(".", decimalSeparator));
				this.CutOffVoltage = Convert.ToSingle(this.GetFieldValue("batteryCutOffCellVoltage", jsonResponse).Replace(".", decimalSeparator));
				this.CellRatedCapacity = Convert.ToSingle(this.GetFieldValue("batteryCellRatedCapacity", jsonResponse).Replace(".", decimalSeparator));
				// The battery type is read from the main /BatteryModule reply with a second
				// request, which the timeout does not cover.
				response = await this.masterModuleBatteryClient.GetAsync("/BatteryModule", default(CancellationToken));
				jsonResponse = await response.Content.ReadAsStringAsync();
				this.BatteryType = Convert.ToInt32(this.GetFieldValue("batteryType", jsonResponse));
				// Raised only after all six values are stored, so handlers see a complete set.
				if (this.SettingsReadyEvent != null)
				{
					this.SettingsReadyEvent(this, new EventArgs());
				}
			}
		}

		private async Task GetAsyncConfig()
		{
			this.ConfigReady = false;
			HttpResponseMessage response = await this.masterModuleBatteryClient.GetAsync("/BatteryModule/Config", default(CancellationToken));
			string jsonResponse = await response.Content.ReadAsStringAsync();
			this.SerialNumber = this.GetFieldValue("serialNumber", jsonResponse);
			// The single-value GetFieldValue keeps the JSON quotes around strings. Cutting the
			// first and last characters turns the quoted token "X1" into X1.
			this.SerialNumber = this.SerialNumber.Substring(1, this.SerialNumber.Length - 2);
			this.BoardVersion = this.GetFieldValue("boardVersion", jsonResponse);
			this.BoardVersion = this.BoardVersion.Substring(1, this.BoardVersion.Length - 2);
			this.SoftVersion = this.GetFieldValue("softVersion", jsonResponse);
			this.SoftVersion = this.SoftVersion.Substring(1, this.SoftVersion.Length - 2);
			this.ConfigReady = true;
		}

		private async Task GetNetworkListAsync()
		{
			this.TimeOut = false;
			// A shorter 1000 ms window than the 8000 ms used for settings.
			this.timeOut.Interval = 1000;
			this.timeOut.Start();
			HttpResponseMessage response = await this.masterModuleBatteryClient.GetAsync("/BatteryModule/CheckNetwork", default(CancellationToken));
			this.timeOut.Stop();
			if (!this.TimeOut)
			{
				string jsonResponse = await response.Content.ReadAsStringAsync();
				// Every quote is removed first, so the two helpers below measure their offsets
				// without quote characters.
				jsonResponse = jsonResponse.Replace("\"", "");
				this.ModuleHostName = this.GetUnquotedFieldValue("moduleHostName", jsonResponse);
				this.ModuleListName = this.GetFieldStringArray("batteryNetworkList", jsonResponse);
			}
		}

		private async Task SetCheckNetworkAsync()
		{
			StringContent message = new StringContent("");
			message.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
			// Posts an empty JSON body and passes the constant as the code query parameter. The
			// reply body is read and then ignored.
			HttpResponseMessage response = await this.masterModuleBatteryClient.PostAsync(string.Format("/BatteryModule/CheckNetwork?code={0}", uiCheckNetworkPassword), message, default(CancellationToken));
			await response.Content.ReadAsStringAsync();
		}

		/// <summary>
		/// Stops the timer first so it fires only once per request, then marks the timeout and
		/// notifies listeners.
		/// </summary>
		private void OnTimeOutTick(object sender, EventArgs e)
		{
			this.timeOut.Stop();
			this.TimeOut = true;
			if (this.TimeOutEvent != null)
			{
				this.TimeOutEvent(this, new EventArgs());
			}
		}

		private void ConvertData(string jsonResponse)
		{
			this.NbIcs = Convert.ToInt32(this.GetFieldValue("numberOfICs", jsonResponse));

			// Searches from the first iCs occurrence onward, so the per-cell lookups below find
			// the arrays of the first IC block, not same-named fields earlier in the text.
			int index = jsonResponse.IndexOf("iCs");
			string content = jsonResponse.Substring(index);

			this.VoltValue[0] = this.GetFieldValue("cellVoltages", content, 13);
			this.TempValue[0] = this.GetFieldValue("cellTemperatures", content, 13);
			this.BalanceValue[0] = this.GetFieldValue("cellBalancing", content, 13);
			if (this.NbIcs > 1)
			{
				// Each later block is found by its own key, and the same three arrays are read
				// from that point onward.
				index = jsonResponse.IndexOf("iCs_2");
				content = jsonResponse.Substring(index);
				this.VoltValue[1] = this.GetFieldValue("cellVoltages", content, 13);
				this.TempValue[1] = this.GetFieldValue("cellTemperatures", content, 13);
				this.BalanceValue[1] = this.GetFieldValue("cellBalancing", content, 13);
				if (this.NbIcs > 2)
				{
					index = jsonResponse.IndexOf("iCs_3");
					content = jsonResponse.Substring(index);
					this.VoltValue[2] = this.GetFieldValue("cellVoltages", content, 13);
					this.TempValue[2] = this.GetFieldValue("cellTemperatures", content, 13);
					this.BalanceValue[2] = this.GetFieldValue("cellBalancing", content, 13);
				}
			}
			this.Voltage = Convert.ToSingle(this.GetFieldValue("inputVoltage", jsonResponse)) / 10000f;
			this.Current = Convert.ToSingle(this.GetFieldValue("batteryCurrent", jsonResponse)) / 10000f;
			this.Temperature = 0f;
			// Only the first IC's cells are checked. The strings were formatted in the current
			// culture and are parsed back in the same culture.
			for (int i = 0; i < 13; i++)
			{
				float cellTemperature = Convert.ToSingle(this.TempValue[0][i]);
				if (cellTemperature > this.Temperature)
				{
					this.Temperature = cellTemperature;
				}
			}
			// Parsed with the invariant culture, unlike the other conversions, so a dotted
			// fraction such as 0.85 is read the same way under any locale.
			this.Soc = Convert.ToSingle(this.GetFieldValue("stateOfCharge", jsonResponse), CultureInfo.InvariantCulture) * 100f;
			int state = Convert.ToInt32(this.GetFieldValue("stateMachineState", jsonResponse));
			this.Charging = (state == 5);
			this.Discharging = (state == 4);
			this.Standby = (state == 3);
			this.Precharging = (state == 1);
			this.Balancing = (state == 6);
			this.Charged = (state == 8);
			int faultFlag = Convert.ToInt32(this.GetFieldValue("faultFlag", jsonResponse));
			this.Discharged = (faultFlag == 4);
			this.Overcurrent = (faultFlag == 2);
			this.Overheat = (faultFlag == 1);
			this.Overvoltage = (faultFlag == 3);
		}

		/// <summary>
		/// Reads up to n comma-separated numbers from a JSON array, scaling each by 1/10000. For a
		/// reply containing "cellVoltages":[36512,36498,... the first two slots become 3.6512 and
		/// 3.6498.
		/// </summary>
		private string[] GetFieldValue(string name, string json, int n)
		{
			string[] values = new string[n];
			// The 3 skips the closing quote, the colon and the opening bracket that follow the
			// name.
			int index = json.IndexOf(name) + name.Length + 3;
			string list = json.Substring(index);
			// Stops at the first closing bracket, so values from later arrays are never read.
			list = list.Substring(0, list.IndexOf("]"));
			int i = 0;
			while (i < n && list.Length != 0)
			{
				int comma = list.IndexOf(",");
				if (comma != -1)
				{
					values[i] = (Convert.ToSingle(list.Substring(0, comma)) / 10000f).ToString("0.0000");
				}
				list = list.Substring(comma + 1);
				i++;
			}
			return values;
		}

		/// <summary>
		/// Reads a bracketed list from a reply whose quotes were already stripped. The 2 skips the
		/// colon and the bracket. The count is the number of commas plus one, so a,b,c gives 3
		/// entries, and the last entry is the text after the final comma.
		/// </summary>
		private string[] GetFieldStringArray(string name, string json)
		{
			int index = json.IndexOf(name) + name.Length + 2;
			string list = json.Substring(index);
			list = list.Substring(0, list.IndexOf("]"));
			int count = list.Length - list.Replace(",", "").Length + 1;
			string[] values = new string[count];
			int i = 0;
			while (i < count)
			{
				int comma = list.IndexOf(",");
				if (comma != -1)
				{
					values[i] = list.Substring(0, comma);
				}
				else
				{
					values[i] = list;
				}
				list = list.Substring(comma + 1);
				i++;
			}
			return values;
		}

		/// <summary>
		/// Returns the text between name plus 2 characters (closing quote and colon) and the next
		/// comma, so "numberOfICs":3, gives 3. With no later comma, the value runs to the end of
		/// the text minus its last 2 characters.
		/// </summary>
		private string GetFieldValue(string name, string json)
		{
			int index = json.IndexOf(name) + name.Length;
			string rest = json.Substring(index + 2);
			int comma = rest.IndexOf(",");
			string result = "";
			if (comma != -1)
			{
				result = rest.Substring(0, comma);
			}
			else
			{
				result = rest.Substring(0, rest.Length - 2);
			}
			return result;
		}

		/// <summary>
		/// Same idea for unquoted text, skipping only the colon. It returns an empty string when no
		/// comma follows the value.
		/// </summary>
		private string GetUnquotedFieldValue(string name, string json)
		{
			int index = json.IndexOf(name) + name.Length;
			string rest = json.Substring(index + 1);
			int comma = rest.IndexOf(",");
			string result = "";
			if (comma != -1)
			{
				result = rest.Substring(0, comma);
			}
			return result;
		}

		/// <summary>
		/// Sends the 13 stored cell controls as their enum numbers (Auto 0, Off 1, Discharge 2) in
		/// the first 13 of IC's 18 balance slots, together with both temperature limits.
		/// </summary>
		private async Task SetAsync()
		{
			IC ic = new IC();
			for (int i = 0; i < 13; i++)
			{
				ic.CellBalanceState[i] = (uint)this.cellControl[i];
			}
			ic.faultTempThresholdCharge = this.TempLimitCharge;
			ic.faultTempThresholdDischarge = this.TempLimitDischarge;
			// Any failure to serialize or post is caught and ignored, so SendState never reports
			// an error.
			try
			{
				StringContent message = new StringContent(JsonSerializer.Serialize<IC>(ic));
				message.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
				await this.masterModuleBatteryClient.PostAsync("/BatteryModule", message, default(CancellationToken));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sends the UTC time in the format yyyy-MM-ddTHH:mm:ss, with no offset suffix, and ignores
		/// any failure.
		/// </summary>
		private async Task InitDateTime()
		{
			try
			{
				StringContent message = new StringContent(JsonSerializer.Serialize<BatteryModuleDateTime>(new BatteryModuleDateTime
				{
					DateTimeUTCnow = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss")
				}));
				message.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
				await this.masterModuleBatteryClient.PostAsync("/BatteryModule/SetDateTime", message, default(CancellationToken));
			}
			catch (Exception)
			{
			}
		}

		private delegate void ReadBatteryValuesDelegate();

		/// <summary>
		/// Sent as the code query parameter by SetCheckNetworkAsync.
		/// </summary>
		private const uint uiCheckNetworkPassword = 1565468723u;

		private HttpClient masterModuleBatteryClient;

		/// <summary>
		/// Shared by the settings and network-list requests. Each request sets its own interval
		/// before starting the timer.
		/// </summary>
		private System.Windows.Forms.Timer timeOut;

		/// <summary>
		/// One entry per cell, 13 in all, matching the loops in the constructor and SetAsync.
		/// </summary>
		private BraviBexBatteryModule.CellControlEnum[] cellControl = new BraviBexBatteryModule.CellControlEnum[13];
	}

	/// <summary>
	/// Saved settings for the battery module window. Equals compares every field except WindowState
	/// and SettingsAutoHide, so two objects that differ only in those compare equal.
	/// </summary>
	[Serializable]
	public class BatteryModuleSerializable : IEmsSerializable
	{
		public BatteryModuleSerializable()
		{
		}

		public bool Equals(BatteryModuleSerializable compare)
		{
			return this.BatteryType == compare.BatteryType &&
				   this.BatteryConfiguration == compare.BatteryConfiguration &&
				   this.WindowLocation == compare.WindowLocation &&
				   this.WindowSize == compare.WindowSize &&
				   this.Cell1 == compare.Cell1 &&
				   this.Cell2 == compare.Cell2 &&
				   this.Cell3 == compare.Cell3 &&
				   this.Cell4 == compare.Cell4 &&
				   this.Cell5 == compare.Cell5 &&
				   this.Cell6 == compare.Cell6 &&
				   this.Cell7 == compare.Cell7 &&
				   this.Cell8 == compare.Cell8 &&
				   this.Cell9 == compare.Cell9 &&
				   this.Cell10 == compare.Cell10 &&
				   this.Cell11 == compare.Cell11 &&
				   this.Cell12 == compare.Cell12 &&
				   this.Cell13 == compare.Cell13 &&
				   this.TempLimitCharge == compare.TempLimitCharge &&
				   this.TempLimitDischarge == compare.TempLimitDischarge &&
				   this.StartStop == compare.StartStop &&
				   this.DockRightPortion == compare.DockRightPortion &&
				   this.Splitter == compare.Splitter;
		}

		public int BatteryType
		{
			get
			{
				return this.batteryType;
			}
			set
			{
				this.batteryType = value;
			}
		}

		public int BatteryConfiguration
		{
			get
			{
				return this.batteryConfiguration;
			}
			set
			{
				this.batteryConfiguration = value;
			}
		}

		public int Cell1
		{
			get
			{
				return this.cell1;
			}
			set
			{
				this.cell1 = value;
			}
		}

		public int Cell2
		{
			get
			{
				return this.cell2;
			}
			set
			{
				this.cell2 = value;
			}
		}

		public int Cell3
		{
			get
			{
				return this.cell3;
			}
			set
			{
				this.cell3 = value;
			}
		}

		public int Cell4
		{
			get
			{
				return this.cell4;
			}
			set
			{
				this.cell4 = value;
			}
		}

		public int Cell5
		{
			get
			{
				return this.cell5;
			}
			set
			{
				this.cell5 = value;
			}
		}

		public int Cell6
		{
			get
			{
				return this.cell6;
			}
			set
			{
				this.cell6 = value;
			}
		}

		public int Cell7
		{
			get
			{
				return this.cell7;
			}
			set
			{
				this.cell7 = value;
			}
		}

		public int Cell8
		{
			get
			{
				return this.cell8;
			}
			set
			{
				this.cell8 = value;
			}
		}

		public int Cell9
		{
			get
			{
				return this.cell9;
			}
			set
			{
				this.cell9 = value;
			}
		}

		public int Cell10
		{
			get
			{
				return this.cell10;
			}
			set
			{
				this.cell10 = value;
			}
		}

		public int Cell11
		{
			get
			{
				return this.cell11;
			}
			set
			{
				this.cell11 = value;
			}
		}

		public int Cell12
		{
			get
			{
				return this.cell12;
			}
			set
			{
				this.cell12 = value;
			}
		}

		public int Cell13
		{
			get
			{
				return this.cell13;
			}
			set
			{
				this.cell13 = value;
			}
		}

		public double TempLimitCharge
		{
			get
			{
				return this.tempLimitCharge;
			}
			set
			{
				this.tempLimitCharge = value;
			}
		}

		public double TempLimitDischarge
		{
			get
			{
				return this.tempLimitDischarge;
			}
			set
			{
				this.tempLimitDischarge = value;
			}
		}

		public int StartStop
		{
			get
			{
				return this.startStop;
			}
			set
			{
				this.startStop = value;
			}
		}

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

		public int SettingsAutoHide
		{
			get
			{
				return this.settingsAutoHide;
			}
			set
			{
				this.settingsAutoHide = value;
			}
		}

		private int batteryType;

		private int batteryConfiguration;

		/// <summary>
		/// The charge limit defaults to 60 and the discharge limit to 80.
		/// </summary>
		private double tempLimitCharge = 60.0;

		private double tempLimitDischarge = 80.0;

		private int cell1;

		private int cell2;

		private int cell3;

		private int cell4;

		private int cell5;

		private int cell6;

		private int cell7;

		private int cell8;

		private int cell9;

		private int cell10;

		private int cell11;

		private int cell12;

		private int cell13;

		private int startStop;

		private double dockRightPortion;

		private int splitter;

		private Point windowLocation;

		/// <summary>
		/// A new window defaults to 805 by 619 pixels.
		/// </summary>
		private Size windowSize = new Size(805, 619);

		private FormWindowState windowState;

		private int settingsAutoHide;
	}

	/// <summary>
	/// A typed shape of a module reading, with ICs, state, fault and summary values.
	/// </summary>
	public class BatteryParameters
	{
		public IC ICs { get; set; }

		public IC ICs2 { get; set; }

		public IC ICs3 { get; set; }

		public int NumberOfICs { get; set; }

		public BatteryParameters.State StateMachineState { get; set; }

		public BatteryParameters.FaultFlag Fault { get; set; }

		public double StateOfCharge { get; set; }

		public double StateOfHealth { get; set; }

		public long LastTimeStamp { get; set; }

		public DateTime LastShutdownTime { get; set; }

		public double LastCurrentMeasured { get; set; }

		public double InputVoltage { get; set; }

		public double BatteryVoltage { get; set; }

		public double BatteryCurrent { get; set; }

		public List<double> BatteriesTemps = new List<double>();

		public List<double> CellVoltages = new List<double>();

		/// <summary>
		/// The numeric order of this enum gives the faultFlag values that ConvertData tests: 1 to
		/// 4.
		/// </summary>
		public enum FaultFlag
		{
			NoFault,
			Overtemperature,
			Overcurrent,
			Overvoltage,
			Undervoltage,
			ReversePolarity,
			NoIsoSPI
		}

		/// <summary>
		/// The numeric order of this enum gives the stateMachineState values that ConvertData
		/// tests, for example 5 for Charge and 8 for Charged.
		/// </summary>
		public enum State
		{
			Begin,
			Precharge,
			Fault,
			Standby,
			Discharge,
			Charge,
			Balance,
			Unbalance,
			Charged,
			Calibration
		}

		public enum BatteryType
		{
			S3P,
			S1P,
			Unknown
		}

		public enum BalanceState
		{
			Auto,
			Off,
			Discharge
		}
	}

	/// <summary>
	/// Per-instance buffers of 6 bytes to send and 8 bytes to receive.
	/// </summary>
	public class ICRegister
	{
		public ICRegister()
		{
			this.TxData = new byte[6];
			this.RxData = new byte[8];
		}

		public byte[] TxData;

		public byte[] RxData;
	}

	/// <summary>
	/// Allocates 36 status flags alongside the four measurement words.
	/// </summary>
	public class StatusRegister
	{
		public StatusRegister()
		{
			this.Flags = new bool[36];
		}

		public ushort SumOfCells;

		public ushort VD;

		public ushort VA;

		public ushort TempIC;

		public bool[] Flags;

		public bool MuxFail;

		public bool ThermalShutdown;
	}

	/// <summary>
	/// Payload for SetAsync. All four arrays hold 18 entries, although BatteryComm fills only the
	/// first 13 balance states.
	/// </summary>
	public class IC
	{
		public IC()
		{
			this.CellVoltages = new uint[18];
			this.CellTemperatures = new uint[18];
			this.CellBalancing = new uint[18];
			this.CellBalanceState = new uint[18];
		}

		public uint[] CellVoltages { get; }

		public uint[] CellTemperatures { get; }

		public uint[] CellBalancing { get; }

		public uint[] CellBalanceState { get; set; }

		public byte BatteryType { get; set; }

		/// <summary>
		/// System.Text.Json keeps property names as written by default, so these lowercase names
		/// appear exactly like this in the posted JSON.
		/// </summary>
		public double faultTempThresholdCharge { get; set; }

		public double faultTempThresholdDischarge { get; set; }
	}

	/// <summary>
	/// Serialized as a single DateTimeUTCnow string by InitDateTime.
	/// </summary>
	public class BatteryModuleDateTime
	{
		public BatteryModuleDateTime()
		{
		}

		public string DateTimeUTCnow { get; set; }
	}

	/// <summary>
	/// Saved settings for the digital output module window. Equals covers the function type, the
	/// window position and size, 24 outputs and the dock portion, but not WindowState.
	/// </summary>
	[Serializable]
	public class DigitalOutputModuleSerializable : IEmsSerializable
	{
		public DigitalOutputModuleSerializable()
		{
		}

		public bool Equals(DigitalOutputModuleSerializable compare)
		{
			return this.FunctionType == compare.FunctionType &&
				   this.WindowLocation == compare.WindowLocation &&
				   this.WindowSize == compare.WindowSize &&
				   this.Output1 == compare.Output1 &&
				   this.Output2 == compare.Output2 &&
				   this.Output3 == compare.Output3 &&
				   this.Output4 == compare.Output4 &&
				   this.Output5 == compare.Output5 &&
				   this.Output6 == compare.Output6 &&
				   this.Output7 == compare.Output7 &&
				   this.Output8 == compare.Output8 &&
				   this.Output9 == compare.Output9 &&
				   this.Output10 == compare.Output10 &&
				   this.Output11 == compare.Output11 &&
				   this.Output12 == compare.Output12 &&
				   this.Output13 == compare.Output13 &&
				   this.Output14 == compare.Output14 &&
				   this.Output15 == compare.Output15 &&
				   this.Output16 == compare.Output16 &&
				   this.Output17 == compare.Output17 &&
				   this.Output18 == compare.Output18 &&
				   this.Output19 == compare.Output19 &&
				   this.Output20 == compare.Output20 &&
				   this.Output21 == compare.Output21 &&
				   this.Output22 == compare.Output22 &&
				   this.Output23 == compare.Output23 &&
				   this.Output24 == compare.Output24 &&
				   this.DockRightPortion == compare.DockRightPortion;
		}

		public int FunctionType
		{
			get
			{
				return this.functionType;
			}
			set
			{
				this.functionType = value;
			}
		}

		public int Output1
		{
			get
			{
				return this.output1;
			}
			set
			{
				this.output1 = value;
			}
		}

		public int Output2
		{
			get
			{
				return this.output2;
			}
			set
			{
				this.output2 = value;
			}
		}

		public int Output3
		{
			get
			{
				return this.output3;
			}
			set
			{
				this.output3 = value;
			}
		}

		public int Output4
		{
			get
			{
				return this.output4;
			}
			set
			{
				this.output4 = value;
			}
		}

		public int Output5
		{
			get
			{
				return this.output5;
			}
			set
			{
				this.output5 = value;
			}
		}

		public int Output6
		{
			get
			{
				return this.output6;
			}
			set
			{
				this.output6 = value;
			}
		}

		public int Output7
		{
			get
			{
				return this.output7;
			}
			set
			{
				this.output7 = value;
			}
		}

		public int Output8
		{
			get
			{
				return this.output8;
			}
			set
			{
				this.output8 = value;
			}
		}

		public int Output9
		{
			get
			{
				return this.output9;
			}
			set
			{
				this.output9 = value;
			}
		}

		public int Output10
		{
			get
			{
				return this.output10;
			}
			set
			{
				this.output10 = value;
			}
		}

		public int Output11
		{
			get
			{
				return this.output11;
			}
			set
			{
				this.output11 = value;
			}
		}

		public int Output12
		{
			get
			{
				return this.output12;
			}
			set
			{
				this.output12 = value;
			}
		}

		public int Output13
		{
			get
			{
				return this.output13;
			}
			set
			{
				this.output13 = value;
			}
		}

		public int Output14
		{
			get
			{
				return this.output14;
			}
			set
			{
				this.output14 = value;
			}
		}

		public int Output15
		{
			get
			{
				return this.output15;
			}
			set
			{
				this.output15 = value;
			}
		}

		public int Output16
		{
			get
			{
				return this.output16;
			}
			set
			{
				this.output16 = value;
			}
		}

		public int Output17
		{
			get
			{
				return this.output17;
			}
			set
			{
				this.output17 = value;
			}
		}

		public int Output18
		{
			get
			{
				return this.output18;
			}
			set
			{
				this.output18 = value;
			}
		}

		public int Output19
		{
			get
			{
				return this.output19;
			}
			set
			{
				this.output19 = value;
			}
		}

		public int Output20
		{
			get
			{
				return this.output20;
			}
			set
			{
				this.output20 = value;
			}
		}

		public int Output21
		{
			get
			{
				return this.output21;
			}
			set
			{
				this.output21 = value;
			}
		}

		public int Output22
		{
			get
			{
				return this.output22;
			}
			set
			{
				this.output22 = value;
			}
		}

		public int Output23
		{
			get
			{
				return this.output23;
			}
			set
			{
				this.output23 = value;
			}
		}

		public int Output24
		{
			get
			{
				return this.output24;
			}
			set
			{
				this.output24 = value;
			}
		}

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

		private int functionType;

		private int output1;

		private int output2;

		private int output3;

		private int output4;

		private int output5;

		private int output6;

		private int output7;

		private int output8;

		private int output9;

		private int output10;

		private int output11;

		private int output12;

		private int output13;

		private int output14;

		private int output15;

		private int output16;

		private int output17;

		private int output18;

		private int output19;

		private int output20;

		private int output21;

		private int output22;

		private int output23;

		private int output24;

		private double dockRightPortion;

		private int splitter;

		private Point windowLocation;

		private Size windowSize = new Size(805, 619);

		private FormWindowState windowState;
	}

	/// <summary>
	/// Pairs a module type with the serial number and version supplied at construction.
	/// </summary>
	public class HardwareInfoModule
	{
		public HardwareInfoModule(BraviBexGlobal.Module moduleType, string serialNumber, string version)
		{
			this.ModuleType = moduleType;
			this.SerialNumber = serialNumber;
			this.Version = version;
		}

		public BraviBexGlobal.Module ModuleType { get; set; }

		public string SerialNumber { get; set; }

		public string Version { get; set; }
	}

	/// <summary>
	/// A label that carries the HardwareInfoModule it displays.
	/// </summary>
	public class HardwareLabel : LVLabel
	{
		public HardwareLabel(HardwareInfoModule module)
		{
			this.Module = module;
		}

		public HardwareInfoModule Module { get; set; }
	}

	/// <summary>
	/// Saved settings for the 8540 control window. Equals leaves out WindowState.
	/// </summary>
	[Serializable]
	public class LV8540CtrlSerializable : IEmsSerializable
	{
		public LV8540CtrlSerializable()
		{
		}

		public bool Equals(LV8540CtrlSerializable compare)
		{
			return this.LdType == compare.LdType &&
				   this.OpStatus == compare.OpStatus &&
				   this.Speed == compare.Speed &&
				   this.Torque == compare.Torque &&
				   this.WindowLocation == compare.WindowLocation &&
				   this.WindowSize == compare.WindowSize &&
				   this.DockRightPortion == compare.DockRightPortion &&
				   this.Splitter == compare.Splitter;
		}

		public BraviBex8540.Function LdType
		{
			get
			{
				return this.ldType;
			}
			set
			{
				this.ldType = value;
			}
		}

		public int OpStatus
		{
			get
			{
				return this.opStatus;
			}
			set
			{
				this.opStatus = value;
			}
		}

		public float Speed
		{
			get
			{
				return this.speed;
			}
			set
			{
				this.speed = value;
			}
		}

		public float Torque
		{
			get
			{
				return this.torque;
			}
			set
			{
				this.torque = value;
			}
		}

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
		/// A new instance starts in clockwise constant-speed mode with a 637 by 443 window.
		/// </summary>
		private BraviBex8540.Function ldType = BraviBex8540.Function.CSPrimeMoverCW;

		private int opStatus;

		private float speed;

		private float torque;

		private double dockRightPortion;

		private int splitter;

		private Point windowLocation;

		private Size windowSize = new Size(637, 443);

		private FormWindowState windowState;
	}

	public partial class LVAppFactory : MarshalByRefObject, IFactory
	{
		/// <summary>
		/// Both creation methods return null, so callers get no instance from this factory.
		/// </summary>
		public LVAppFactory()
		{
		}

		private Hashtable mRemoteObjects = new Hashtable();

		public virtual object CreateInstance(Type interfaceType, object[] args)
		{
			return null;
		}

		public object CreateMultiInstance(Type type, int index, object[] args)
		{
			return null;
		}

		/// <summary>
		/// Returning null gives the remoting object an infinite lease.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
