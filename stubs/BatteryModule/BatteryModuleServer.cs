// Stand-in for the Li-ion battery module ("master module") that BatteryComm
// (RaltaLia.GarmeTec.PrivoTia/src/BatteryComm.cs) talks to over HTTP. It listens on 127.0.0.1,
// keeps its own state (cells of up to 3 ICs, pack values, charge settings, config, clock,
// network list), serves it in the compact JSON the client's parser reads, and takes the
// client's POSTs: the cell control and temperature limits (SendState), the clock (SetDateTime)
// and the network check. Written from the client's calls; it is not the module's firmware.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace BatteryModule
{
	public class BatteryModuleServer
	{
		private const int NB_CELLS = 13;
		private const int NB_SLOTS = 18;
		private const string CHECK_NETWORK_CODE = "1565468723";
		private const int STATE_STANDBY = 3;
		private const int STATE_BALANCE = 6;

		private readonly HttpListener mListener = new HttpListener();
		private readonly int mNbIcs;
		private readonly double[,] mCellVoltages = new double[3, NB_CELLS];
		private readonly double[,] mCellTemperatures = new double[3, NB_CELLS];
		private readonly uint[] mCellBalanceState = new uint[NB_CELLS];
		private readonly string mHostName;
		private readonly string[] mOtherModules;
		private List<string> mNetworkList;
		private double mTempLimitCharge = 45;
		private double mTempLimitDischarge = 60;
		private TimeSpan mClockOffset = TimeSpan.Zero;

		// Charge settings (per cell) and identity of the module.
		public double ChargeCellVoltage = 4.2;
		public double ChargeCellCurrent = 1.5;
		public double CutOffCellCurrent = 0.1;
		public double CutOffCellVoltage = 3.0;
		public double CellRatedCapacity = 2.6;
		public byte BatteryType = 0;
		public string SerialNumber = "BM-0001";
		public string BoardVersion = "1.2";
		public string SoftVersion = "2.0.3";

		public event Action<string> Log;

		public BatteryModuleServer(int nbIcs, string hostName, params string[] otherModules)
		{
			mNbIcs = Math.Max(1, Math.Min(3, nbIcs));
			mHostName = hostName;
			mOtherModules = otherModules;
			mNetworkList = new List<string> { hostName };
			for (int ic = 0; ic < 3; ic++)
			{
				for (int i = 0; i < NB_CELLS; i++)
				{
					mCellVoltages[ic, i] = 3.7 + 0.001 * i + 0.02 * ic;
					mCellTemperatures[ic, i] = 25.0 + 0.2 * i + ic;
				}
			}
		}

		public double CellVoltage(int ic, int cell) { return mCellVoltages[ic, cell]; }

		public uint CellBalanceState(int cell) { return mCellBalanceState[cell]; }

		public DateTime Clock { get { return DateTime.UtcNow + mClockOffset; } }

		// The ICs are in series: the pack voltage is the sum of all their cells.
		public double PackVoltage
		{
			get
			{
				double sum = 0;
				for (int ic = 0; ic < mNbIcs; ic++)
					for (int i = 0; i < NB_CELLS; i++)
						sum += mCellVoltages[ic, i];
				return sum;
			}
		}

		// State of charge from the mean cell voltage between the cut-off and the charge voltage.
		public double StateOfCharge
		{
			get
			{
				double mean = PackVoltage / (mNbIcs * NB_CELLS);
				double soc = (mean - CutOffCellVoltage) / (ChargeCellVoltage - CutOffCellVoltage);
				return Math.Round(Math.Max(0, Math.Min(1, soc)), 4);
			}
		}

		// A cell whose control is Discharge has its balancing resistor switched on.
		public int StateMachineState
		{
			get { return mCellBalanceState.Any(s => s == 2) ? STATE_BALANCE : STATE_STANDBY; }
		}

		public void Start(int port)
		{
			mListener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
			mListener.Start();
			new Thread(Listen) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			mListener.Close();
		}

		private void Listen()
		{
			while (mListener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = mListener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Handle(context);
					context.Response.Close();
				}
				catch (ObjectDisposedException)
				{
					// The listener was stopped during this request.
				}
				catch (Exception ex)
				{
					Write("error: " + ex.Message);
					context.Response.StatusCode = 500;
					context.Response.Close();
				}
			}
		}

		private void Handle(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			string path = request.Url.AbsolutePath.TrimEnd('/');
			string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
			Write(request.HttpMethod + " " + request.Url.PathAndQuery + (body.Length > 0 ? " " + body : ""));
			string answer = null;
			if (request.HttpMethod == "GET")
			{
				if (path == "/BatteryModule") answer = ValuesJson();
				else if (path == "/BatteryModule/Settings") answer = SettingsJson();
				else if (path == "/BatteryModule/Config") answer = ConfigJson();
				else if (path == "/BatteryModule/CheckNetwork") answer = NetworkJson();
			}
			else if (request.HttpMethod == "POST")
			{
				if (path == "/BatteryModule") answer = SetState(body);
				else if (path == "/BatteryModule/SetDateTime") answer = SetDateTime(body);
				else if (path == "/BatteryModule/CheckNetwork")
				{
					if (request.QueryString["code"] != CHECK_NETWORK_CODE)
					{
						context.Response.StatusCode = 403;
						return;
					}
					answer = CheckNetwork();
				}
			}
			if (answer == null)
			{
				context.Response.StatusCode = 404;
				return;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(answer);
			context.Response.ContentType = "application/json";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		}

		// POST /BatteryModule: the IC body the client sends (PascalCase) sets the cell control
		// of the module's cells and its temperature limits.
		private string SetState(string body)
		{
			using (JsonDocument doc = JsonDocument.Parse(body))
			{
				JsonElement root = doc.RootElement;
				int i = 0;
				foreach (JsonElement state in root.GetProperty("CellBalanceState").EnumerateArray())
				{
					if (i < NB_CELLS) mCellBalanceState[i] = state.GetUInt32();
					i++;
				}
				mTempLimitCharge = root.GetProperty("faultTempThresholdCharge").GetDouble();
				mTempLimitDischarge = root.GetProperty("faultTempThresholdDischarge").GetDouble();
			}
			Write(StateText());
			return ValuesJson();
		}

		// POST /BatteryModule/SetDateTime {"DateTimeUTCnow":"yyyy-MM-ddTHH:mm:ss"}: sets the module clock.
		private string SetDateTime(string body)
		{
			using (JsonDocument doc = JsonDocument.Parse(body))
			{
				DateTime now = DateTime.ParseExact(doc.RootElement.GetProperty("DateTimeUTCnow").GetString(),
					"yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
				mClockOffset = now - DateTime.UtcNow;
			}
			Write("clock set to " + Clock.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + " UTC");
			return ConfigJson();
		}

		// POST /BatteryModule/CheckNetwork?code=...: lists this module and the other modules whose names resolve.
		private string CheckNetwork()
		{
			List<string> found = new List<string> { mHostName };
			foreach (string name in mOtherModules)
			{
				try
				{
					if (Dns.GetHostAddresses(name).Length > 0) found.Add(name);
				}
				catch (Exception)
				{
				}
			}
			mNetworkList = found;
			Write("network: " + string.Join(", ", found));
			return NetworkJson();
		}

		public string StateText()
		{
			string[] names = { "Auto", "Off", "Discharge" };
			return string.Format(CultureInfo.InvariantCulture,
				"cell control: {0} | temp limits: charge {1} C, discharge {2} C | state: {3}",
				string.Join(" ", mCellBalanceState.Select(s => s < names.Length ? names[s] : s.ToString())),
				mTempLimitCharge, mTempLimitDischarge, StateMachineState == STATE_BALANCE ? "Balance" : "Standby");
		}

		// The client's parser wants compact JSON in this key order: every value it reads is followed
		// by a comma, arrays hold 18 slots, and cell values are integers in units of 1e-4.
		public string ValuesJson()
		{
			StringBuilder sb = new StringBuilder("{");
			string[] icNames = { "iCs", "iCs_2", "iCs_3" };
			for (int ic = 0; ic < 3; ic++)
			{
				sb.Append('"').Append(icNames[ic]).Append("\":").Append(ic < mNbIcs ? IcJson(ic) : "null").Append(',');
			}
			double pack = PackVoltage;
			sb.Append(Field("numberOfICs", mNbIcs)).Append(',');
			sb.Append(Field("stateMachineState", StateMachineState)).Append(',');
			sb.Append(Field("faultFlag", 0)).Append(',');
			sb.Append(Field("stateOfCharge", StateOfCharge)).Append(',');
			sb.Append(Field("inputVoltage", Raw(pack))).Append(',');
			sb.Append(Field("batteryCurrent", 0)).Append(',');
			sb.Append(Field("batteryVoltage", Raw(pack))).Append('}');
			return sb.ToString();
		}

		private string IcJson(int ic)
		{
			long[] volts = new long[NB_SLOTS], temps = new long[NB_SLOTS], balancing = new long[NB_SLOTS], states = new long[NB_SLOTS];
			for (int i = 0; i < NB_CELLS; i++)
			{
				volts[i] = Raw(mCellVoltages[ic, i]);
				temps[i] = Raw(mCellTemperatures[ic, i]);
				balancing[i] = mCellBalanceState[i] == 2 ? Raw(1) : 0;
				states[i] = mCellBalanceState[i];
			}
			return "{" + Array("cellVoltages", volts) + "," + Array("cellTemperatures", temps) + ","
				+ Array("cellBalancing", balancing) + "," + Array("cellBalanceState", states) + ","
				+ Field("batteryType", BatteryType) + "," + Field("faultTempThresholdCharge", mTempLimitCharge) + ","
				+ Field("faultTempThresholdDischarge", mTempLimitDischarge) + "}";
		}

		public string SettingsJson()
		{
			return "{" + Field("batteryChargeCellVoltage", ChargeCellVoltage) + "," + Field("batteryChargeCellCurrent", ChargeCellCurrent)
				+ "," + Field("batteryCutOffCellCurrent", CutOffCellCurrent) + "," + Field("batteryCutOffCellVoltage", CutOffCellVoltage)
				+ "," + Field("batteryCellRatedCapacity", CellRatedCapacity) + "," + Field("faultTempThresholdCharge", mTempLimitCharge)
				+ "," + Field("faultTempThresholdDischarge", mTempLimitDischarge) + "}";
		}

		public string ConfigJson()
		{
			return "{" + Field("serialNumber", SerialNumber) + "," + Field("boardVersion", BoardVersion) + ","
				+ Field("softVersion", SoftVersion) + ","
				+ Field("dateTimeUTCnow", Clock.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)) + "}";
		}

		public string NetworkJson()
		{
			return "{" + Field("moduleHostName", mHostName) + ",\"batteryNetworkList\":["
				+ string.Join(",", mNetworkList.Select(n => "\"" + n + "\"")) + "]}";
		}

		private static long Raw(double value)
		{
			return (long)Math.Round(value * 10000);
		}

		private static string Field(string name, object value)
		{
			string text = value is string ? "\"" + value + "\"" : Convert.ToString(value, CultureInfo.InvariantCulture);
			return "\"" + name + "\":" + text;
		}

		private static string Array(string name, long[] values)
		{
			return "\"" + name + "\":[" + string.Join(",", values) + "]";
		}

		private void Write(string text)
		{
			Log?.Invoke(text);
		}
	}
}
