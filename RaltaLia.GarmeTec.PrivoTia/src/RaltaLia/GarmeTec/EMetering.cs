namespace RaltaLia.GarmeTec
{
	/// <summary>
	/// Function codes of MeteringData. They are the positions in the voltage and current lists
	/// (BraviBexGlobal.VoltageFunction); the frequency list gives I1..I4 and the speed list
	/// ENCODEUR and N. The power, power factor, energy and reactive integral switches name their
	/// later entries with their own lists' members.
	/// </summary>
	public enum EMeteringFunction
	{
		E1, E2, E3, E4, E1E2, E1E3, E1E4, E2E3, E2E4, E3E4,
		E1E2E3, E1E2E4, E1E3E4, E2E3E4, E1E2E3E4, PHASE_NEUTRE, P_N_Z,
		I1 = 4, I2 = 5, I3 = 6, I4 = 7,
		ENCODEUR = 0, N = 8
	}

	/// <summary>
	/// Function codes of the efficiency (BraviBexGlobal.EfficiencyFunction) and impedance
	/// (BraviBexGlobal.ImpedanceFunction) lists.
	/// </summary>
	public enum EMeteringChoiceFunction
	{
		P_In, P_2_In, P_3_In, P_In_Out, P_Out_In, P_2_Out_In, P_3_Out_In, P_Serie_Out_In,
		Parallele_E1 = 4, Parallele_E2, Parallele_E3, Parallele_E4,
		Mode_R_E1, Mode_R_E2, Mode_R_E3, Mode_R_E4
	}

	/// <summary>
	/// Slots of a meter's stored values: maximum demand P, Q, S.
	/// </summary>
	public enum EMeteringMDM
	{
		P_Value, Q_Value, S_Value
	}

	/// <summary>
	/// Slot of a meter's stored energy (or reactive power integral).
	/// </summary>
	public enum EMeteringWattmetre
	{
		Energy = 3
	}
}
