/*
 * Defines the operations a data-acquisition controller offers the application, on top of the
 * RaltaLia.Acq.IController contract it inherits. Regions group the members into connection and
 * firmware housekeeping, the acquisition modes (scope, phasor, metering, SC, harmonics) and one
 * group per function: 8960, 8540, chopper, thyristor, SVC, StatCom, PMSM, PWM rectifier, generator
 * controller, synchroscope, DFIG and home energy. Most function groups share one shape: an Open or
 * Start call that returns bool, many single-parameter setters, a matching Close and a Refresh
 * call. The acquisition start methods return only an error code. The interface's Transfer events,
 * one per mode or function, are the members a caller subscribes to.
 */
using System;
using System.Collections;

using RaltaLia.Acq;
using RaltaLia.Instruments;

using RaltaLia.Settings;

namespace RaltaLia.GarmeTec.PrivoTia
{
	/// <summary>
	/// Any implementation must also provide every member of RaltaLia.Acq.IController, so a
	/// reference of this type can be used wherever that base interface is expected.
	/// </summary>
	public interface IEmsDaiController : RaltaLia.Acq.IController
	{
        /// <summary>
        /// This is the connection lifecycle. IsConnected is a method rather than a property and
        /// reports the current state as a bool that callers can test before issuing other calls.
        /// </summary>
        void Connect();
        void Disconnect();
        bool IsConnected();

        /// <summary>
        /// This overload takes an instrument identifier and is distinct from the parameterless
        /// GetSampleFrequency in the metering region; C# chooses between them by argument count.
        /// SetBaseFrequency takes the same kind of identifier with a Single, which is the same type
        /// as float.
        /// </summary>
        float GetSampleFrequency(Int32 instrumentID);
        void SetBaseFrequency(Int32 instrumentID, Single sampleFrequency);

        /// <summary>
        /// The AC network can be both set and read back through GetACNetwork. Form factors are set
        /// separately per model here and read back per model through the Byte getters further down.
        /// </summary>
        void SetACNetwork(BraviBexGlobal.ACNetwork network);
        void SetFormFactor9063(BraviBexGlobal.FormFactor formFactor);
        void SetFormFactor8960(BraviBexGlobal.FormFactor formFactor);

        BraviBexGlobal.ACNetwork GetACNetwork();
        /// <summary>
        /// Clipping answers per input index with a bool. This contract does not fix the range of
        /// valid indices.
        /// </summary>
        bool Clipping(Int32 input);

        /// <summary>
        /// Units travel as a plain Int32 in both directions. SetStartScopeAcq also takes its own
        /// units argument, separate from this stored value.
        /// </summary>
        void SetUnits(Int32 units);
        Int32 GetUnits();

        /// <summary>
        /// CloseLVDAM reports its outcome as a bool, whereas Disconnect returns nothing.
        /// </summary>
        bool CloseLVDAM();

        /// <summary>
        /// The version is not a return value: it comes back through the ref parameter. C# requires
        /// a ref argument to be definitely assigned, so the caller must pass an initialised Int32
        /// variable and read it after the call.
        /// </summary>
        void GetFirmwareVersion(Int32 model, ref Int32 version);
        /// <summary>
        /// Both serial-number getters return strings; the second carries 8960 in its name, the
        /// first no model at all.
        /// </summary>
        string GetModuleSerialNumber();
        string GetModule8960SerialNumber();

        /// <summary>
        /// The IDataTableProxy is handed in through this setter. Interfaces cannot declare
        /// constructors, so a setter is the only way this contract can receive the dependency.
        /// </summary>
        void SetIDataTableProxy(IDataTableProxy iDataTableProxy);

        /// <summary>
        /// The error-type setters are split per model and take BraviBexGlobal.ErrorType.
        /// AddOpeningError uses a different enum, BraviBexGlobal.OpeningErrorEnum.
        /// </summary>
        void SetErrorType9063(BraviBexGlobal.ErrorType errorType);
        void SetErrorType8960(BraviBexGlobal.ErrorType errorType);
        void AddOpeningError(BraviBexGlobal.OpeningErrorEnum errorType);

        /// <summary>
        /// Form factors come back as raw Byte values, although SetFormFactor9063 and
        /// SetFormFactor8960 take BraviBexGlobal.FormFactor. A caller comparing the two must
        /// convert between them. Revision boards come back as Int32.
        /// </summary>
        Byte Get9063FormFactor();
        Byte Get8960FormFactor();
        Int32 Get9063RevisionBoard();
        Int32 Get8960RevisionBoard();

        /// <summary>
        /// These three calls take no arguments and return nothing, so this contract gives them no
        /// return value to report success or failure.
        /// </summary>
        void UpdateFirmwareAuto8960();
        void UpdateFirmwareAuto9063();
        void DisableWatchDog();

        #region (Scope mode)
        /// <summary>
        /// Starting a scope acquisition takes a bool plus a units value and returns
        /// BraviBexGlobal.ErrorType, the result type shared by the other SetStart*Acq methods. No
        /// scope samples are returned from the members of this region.
        /// </summary>
        BraviBexGlobal.ErrorType SetStartScopeAcq(bool value, Int32 units);
        /// <summary>
        /// InterruptScopeAcq is a separate call with no arguments and no result, apart from the
        /// bool passed to SetStartScopeAcq.
        /// </summary>
        void InterruptScopeAcq();

        /// <summary>
        /// The channel number and input are both Int32 indices, and the contract sets no range for
        /// either.
        /// </summary>
        void SetScopeChInput(Int32 channelNo, Int32 input);
        void SetTimeBase(float timeBase);
        void SetScopePeakDetect(bool peakDetect);
        /// <summary>
        /// Trigger type, source, external source and slope are plain Int32 codes, trigger level is
        /// a float and trigger delay is an Int32.
        /// </summary>
        void SetScopeTrigType(Int32 type);
        void SetScopeTrigSource(Int32 source);
        void SetScopeTrigSourceExt(Int32 sourceExt);
        void SetScopeTrigLevel(float level);
        void SetScopeTrigSlope(Int32 slope);
        void SetScopeTrigDelay(Int32 delay);
        /// <summary>
        /// GetFilteringFactor returns an Int32, while SetScopeFiltering only switches filtering on
        /// or off. The interface declares no setter for the factor itself.
        /// </summary>
        Int32  GetFilteringFactor();
        void SetScopeFiltering(bool filtering);
        #endregion (Scope mode)

        #region (Phasor mode)
        /// <summary>
        /// Phasor acquisition has two start overloads, one with no argument and one taking a float
        /// frequency. Both return BraviBexGlobal.ErrorType.
        /// </summary>
        BraviBexGlobal.ErrorType SetStartPhasorAcq();
        BraviBexGlobal.ErrorType SetStartPhasorAcq(float freq);
        void SetPhasorRef(Int32 input);
        /// <summary>
        /// An input is switched with BraviBexPhasor.OnOffEnumPhasor rather than a bool, while
        /// SetPhasorRef picks the reference input by index alone.
        /// </summary>
        void SetPhasorInput(Int32 input, BraviBexPhasor.OnOffEnumPhasor state);
        #endregion (Phasor mode)

        #region (Metering mode)
        /// <summary>
        /// Metering inputs per meter arrive as a non-generic ArrayList. Element types are not
        /// checked at compile time, so an implementation must cast each element to use it as
        /// anything but object.
        /// </summary>
        BraviBexGlobal.ErrorType SetStartMeteringAcq(bool value);
        void SetMeteringInputs(Int32 meter, ArrayList input);
        void SetNbSamplePerInput(Int32 nb);
        /// <summary>
        /// Samples per input and sample frequency have matching getters, while the cycle count has
        /// only a setter.
        /// </summary>
        Int32 GetNbSamplePerInput();
        void SetSampleFrequency(float freq);
        /// <summary>
        /// This parameterless GetSampleFrequency overloads the instrument-ID version near the top.
        /// It pairs with SetSampleFrequency, not with SetBaseFrequency.
        /// </summary>
        float GetSampleFrequency();
        void SetNbCycles(Int32 cycles);
        #endregion (Metering mode)

        #region (SC mode)
        /// <summary>
        /// The SC region mirrors the metering region member for member under SC-prefixed names. It
        /// has a bool start returning ErrorType, ArrayList inputs per meter, samples per input with
        /// getter, sample frequency with getter, and a setter-only cycle count.
        /// </summary>
        BraviBexGlobal.ErrorType SetStartSCAcq(bool value);
        void SetSCInputs(Int32 meter, ArrayList input);
        void SetSCNbSamplePerInput(Int32 nb);
        Int32 GetSCNbSamplePerInput();
        void SetSCSampleFrequency(float freq);
        float GetSCSampleFrequency();
        void SetSCNbCycles(Int32 cycles);
        #endregion (SC mode)

        #region (Switch, Dimmer, Panel)
        void SetInputRangeE(Int32 index, BraviBexGlobal.InputRangeE range);
        BraviBexGlobal.InputRangeE GetInputRangeE(Int32 index);
        BraviBexGlobal.InputRangeE GetInputRangeSettingE(Int32 index);
        void SetInputRangeI(Int32 index, BraviBexGlobal.InputRangeI range);
        BraviBexGlobal.InputRangeI GetInputRangeI(Int32 index);
        BraviBexGlobal.InputRangeI GetInputRangeSettingI(Int32 index);

        /// <summary>
        /// SetSimulationParameter pairs an Int32 parameter code with a BraviBexSignal object.
        /// SetThyristorSimParam takes an untyped ArrayList, so its element types are checked only
        /// at run time.
        /// </summary>
        void SetSimulationParameter(Int32 parameter, BraviBexSignal signal);
        void SetThyristorSimParam(ArrayList data);
        /// <summary>
        /// The source/load switch state is an Int32 code rather than a bool or enum.
        /// </summary>
        void SetSourceLoadSwitch(Int32 state);
        void SetEncoderValue(float value);
        /// <summary>
        /// The encoder value is a float with no getter, while the PPR setting uses
        /// BraviBexGlobal.EncoderEnum and can be read back through GetEncoderPPR.
        /// </summary>
        void SetEncoderPPR(BraviBexGlobal.EncoderEnum value);
        BraviBexGlobal.EncoderEnum GetEncoderPPR();
        #endregion (Switch, Dimmer, Panel)


        //Analog Output
        #region (Analog Output)
        void SetAIInputRange(int index, float min, float max);
        /// <summary>
        /// Analog outputs are addressed by index throughout this region. The value is an int, while
        /// frequency, amplitude and wind speed are floats, and SetAIInputRange takes a float min
        /// and max.
        /// </summary>
        void SetAnalogOutputValue(int index, int value);
        void SetAnalogOutputFunction(Int32 index, BraviBexAnalogOutput.FunctionType value);
        void SetAnalogOutputWaveform(Int32 index, BraviBexAnalogOutput.Waveform value);
        void SetAnalogOuputFrequency(Int32 index, float value);
        void SetAnalogOuputAmplitude(Int32 index, float value);
        /// <summary>
        /// StartStopStatus has no BraviBex prefix and is resolved through one of the using
        /// directives at the top.
        /// </summary>
        void SetAnalogOutputStartStop(Int32 index, StartStopStatus value);
        void SetAnalogOutputWindSpeedValue(Int32 index, float value);
        
        /// <summary>
        /// These getters return int limits per index, although SetAIInputRange accepts float
        /// bounds, so the two sides do not share a type.
        /// </summary>
        int GetOutputAOMin(Int32 index);
        int GetOutputAOMax(Int32 index);
        #endregion (Analog Output)

        //Digital Output
        #region (Digital Output)
        void OpenDigitalOutput();
        /// <summary>
        /// Unlike the bool-returning Open/Close pairs elsewhere, both digital-output calls return
        /// nothing. GetDigitalOutputOpening is the member that exposes the state as a bool.
        /// </summary>
        void CloseDigitalOutput();
        bool GetDigitalOutputOpening();
        /// <summary>
        /// Each digital output is set individually by index to a bool.
        /// </summary>
        void SetDigitalOutputValue(Int32 index, bool value);
        #endregion (Digital Output)

        #region (Chopper)
        /// <summary>
        /// Opening and closing the chopper function each return a bool. The setters that follow are
        /// grouped under the tab names in the comments.
        /// </summary>
        bool OpenChoppers();
        bool CloseChoppers();

        // Generator tab
        void SetChopperType(BraviBexChopper.FunctionType chopperType);
        void SetChopperSwitchingFrequency(float frequency);
        void SetChopperDutyCycle(float dutyCycle);
        void SetChopperFrequencyControl(BraviBexChopper.FrequencyControlEnum frequencyControl);
        void SetChopperFrequency(float frequency);
        void SetChopperVoltageControl(BraviBexChopper.VoltageControlEnum voltageControl);
        void SetChopperVoltage(float voltage);
        void SetChopperKneeVoltage(float voltage);
        void SetChopperKneeFrequency(float frequency);
        void SetChopperModulationType(BraviBexChopper.ModulationTypeEnum modulationType);
        /// <summary>
        /// Each of the six outputs, 1P through 3N, has its own setter taking
        /// BraviBexChopper.QState, with no indexed form. The same six-setter pattern repeats for
        /// thyristor, home energy and PMSM, each with its own QState type.
        /// </summary>
        void SetChopperOutput1P(BraviBexChopper.QState ch1P);
        void SetChopperOutput1N(BraviBexChopper.QState ch1N);
        void SetChopperOutput2P(BraviBexChopper.QState ch2P);
        void SetChopperOutput2N(BraviBexChopper.QState ch2N);
        void SetChopperOutput3P(BraviBexChopper.QState ch3P);
        void SetChopperOutput3N(BraviBexChopper.QState ch3N);
        /// <summary>
        /// Chopper power is a plain bool switch, the same form used by the thyristor, SVC, home
        /// energy, StatCom, PMSM, generator controller and DFIG groups.
        /// </summary>
        void SetChopperPower(bool power);

        // Motor tab
        void SetChopperRefInput(BraviBexChopper.ReferenceInputEnum refInput);
        void SetChopperReference(float reference);
        void SetChopperSpeedCommand(float speedCommand);
        /// <summary>
        /// The chopper pulley ratio is an enum, whereas Set8960PulleyRatio takes an Int32.
        /// </summary>
        void SetChopperPulleyRatio(BraviBexChopper.PulleyRatio value);
        /// <summary>
        /// The cut-off setting is an int, as are SetChopperDCBusCutOffFreq and SetThyristorFC,
        /// while neighbouring gains are floats.
        /// </summary>
        void SetChopperFC(int fc);
        void SetChopperCurrentLimit(float value);
        void SetChopperKp(float kp);
        void SetChopperKi(float ki);
        void SetChopperCurrentControlKp(float value);
        void SetChopperCurrentControlKi(float value);

        // Feedback tab
        void SetChopperFeedbackRange(BraviBexChopper.FeedbackRange value);
        void SetChopperFeedback(BraviBexChopper.FeedbackEnum feedback);
        void SetChopperFeedbackMax(float fbMax);

        // Ramps tab
        void SetChopperAccelerationRamp(float ramp);
        void SetChopperDecelerationRamp(float ramp);
        void SetChopperRotation(BraviBexChopper.RotationEnum rotation);
        void SetChopperCurrentCmd(float value);
        void SetChopperDCBusCutOffFreq(int value);

        /// <summary>
        /// RefreshChopper takes no argument, like most Refresh methods here. RefreshSvc and
        /// RefreshGeneratorCtrl are the exceptions: they take BraviBexGlobal.PoolAdding.
        /// </summary>
        void RefreshChopper();
        #endregion (Chopper)

        /// <summary>
        /// IsDigitalOutputValid sits outside every region and returns a bool, separate from
        /// GetDigitalOutputOpening.
        /// </summary>
        bool IsDigitalOutputValid();

        #region (Thyristors)
        /// <summary>
        /// The thyristor group follows the Open/Close-bool, setters, Refresh shape, with its
        /// setters arranged under tab comments.
        /// </summary>
        bool OpenThyristors();
        bool CloseThyristors();

        // General tab
        void SetThyristorType(BraviBexThyristor.FunctionType thyristorType);
        void SetThyristorLoadConfig(BraviBexThyristor.LoadConfiguration loadConfig);
        void SetCtrlModeSinglePhase(BraviBexThyristor.CtrlModeSinglePhase ctrlModeSinglePhase);
        void SetCtrlModeThreePhase(BraviBexThyristor.CtrlModeThreePhase ctrlModeThreePhase);
        void SetThyristorFiringAngle(float firingAngle);
        /// <summary>
        /// Period and on-time each come in two forms: a count of cycles as Int32 and a time in
        /// seconds as float.
        /// </summary>
        void SetThyristorPeriodInCycles(Int32 period);
        void SetThyristorPeriodInS(float period);
        void SetThyristorOnTimeInCycles(Int32 onTime);
        void SetThyristorOnTimeInS(float onTime);
        void SetThyristorStartTime(float startTime);
        void SetThyristorStopTime(float stopTime);
        void SetThyristorOutput1P(BraviBexThyristor.QState ch1P);
        void SetThyristorOutput1N(BraviBexThyristor.QState ch1N);
        void SetThyristorOutput2P(BraviBexThyristor.QState ch2P);
        void SetThyristorOutput2N(BraviBexThyristor.QState ch2N);
        void SetThyristorOutput3P(BraviBexThyristor.QState ch3P);
        void SetThyristorOutput3N(BraviBexThyristor.QState ch3N);
        void SetThyristorPower(bool power);
        /// <summary>
        /// Relay control takes a BraviBexThyristor.RelayControlState enum instead of a bool.
        /// </summary>
        void SetThyristorRelayControl(BraviBexThyristor.RelayControlState state);

        // Regulator tab
        void SetThyristorControlInput(BraviBexThyristor.ControlInputEnum controlInput);
        void SetThyristorOnTimeControl(BraviBexThyristor.OnTimeControlEnum onTimeCtrl);
        void SetThyristorArcCosine(BraviBexThyristor.ArcCosineState arcCosine);
        void SetThyristorZeroCrossing(BraviBexThyristor.ZeroCrossingState zeroCrossing);

        // Inverter tab
        void SetThyristorCommandInput(BraviBexThyristor.CommandInputEnum commandInput);
        void SetThyristorInverterLimit(Int32 inverterLimit);

        // Starter tab
        void SetThyristorStarterMode(BraviBexThyristor.StarterModeEnum value);
        void SetThyristorMotorFullLoadAmps(float value);
        void SetThyristorInitialTorque(BraviBexThyristor.InitialTorqueEnum value);
        void SetThyristorCurrentLimit(BraviBexThyristor.CurrentLimitEnum value);
        void SetThyristorTStart(Int32 value);
        void SetThyristorKickStartTime(BraviBexThyristor.KickStartTimeEnum value);
        void SetThyristorSoftStop(BraviBexThyristor.SoftStopEnum value);
        void SetThyristorOverload(BraviBexThyristor.OverloadState value);
        void SetThyristorOverloadClass(BraviBexThyristor.ClassEnum value);
        /// <summary>
        /// Reset, start and stop carry no value at all, unlike the parameter setters around them.
        /// </summary>
        void SetThyristorReset();
        void SetThyristorStart();
        void SetThyristorStop();

        // Phase Controller tab
        void SetThyristorCommand(float command);
        void SetThyristorFC(Int32 cutOffFreq);
        void SetThyristorKp(float kp);
        void SetThyristorKi(float ki);
        void SetThyristorFeedback(BraviBexThyristor.FeedbackEnum feedback);
        void SetThyristorFeedbackMax(float feedbackMax);

        // Rectifier tab
        void SetThyristorApplication(BraviBexThyristor.ApplicationType appType);

        /// <summary>
        /// RefreshThyristor takes no argument.
        /// </summary>
        void RefreshThyristor();
        #endregion (Thyristors)

        #region (SVC)
        /// <summary>
        /// SVC opens and closes with bool results. Its two TSC states are set by separate methods,
        /// like the per-output setters of other groups.
        /// </summary>
        bool OpenSvc();
        bool CloseSvc();

        void SetSvcType(BraviBexSvc.FunctionType svcType);
        void SetSvcFiringAngleControl(BraviBexSvc.FiringAngleControlEnum firingAngleControl);
        void SetSvcFiringAngle(float firingAngle);
        void SetSvcPower(bool power);
        void SetSvcModeSVC(BraviBexSvc.CtrlModeSVC ctrlModeSVC);
        void SetSvcTscControl(BraviBexSvc.TscControlEnum tscControl);
        void SetSvcTsc1(BraviBexSvc.TscState tsc1);
        void SetSvcTsc2(BraviBexSvc.TscState tsc2);
        void SetSvcReference(float svcReference);
        void SetSvcKp(float svcKp);
        void SetSvcKi(float svcKi);
        void SetSvcPhaseAdjuster(float svcPhaseAdjuster);
        /// <summary>
        /// RefreshSvc requires a BraviBexGlobal.PoolAdding argument, unlike the parameterless
        /// Refresh methods of most other groups.
        /// </summary>
        void RefreshSvc(BraviBexGlobal.PoolAdding poolAdding);
        #endregion (SVC)

        #region (HomeEnergy)
        /// <summary>
        /// Home energy follows the shared shape, with six per-output QState setters and floats for
        /// commands and gains.
        /// </summary>
        bool OpenHomeEnergy();
        bool CloseHomeEnergy();

        void SetHomeEnergyType(BraviBexHomeEnergy.FunctionType homeEnergyType);
        void SetHomeEnergyOutput1P(BraviBexHomeEnergy.QState ch1P);
        void SetHomeEnergyOutput1N(BraviBexHomeEnergy.QState ch1N);
        void SetHomeEnergyOutput2P(BraviBexHomeEnergy.QState ch2P);
        void SetHomeEnergyOutput2N(BraviBexHomeEnergy.QState ch2N);
        void SetHomeEnergyOutput3P(BraviBexHomeEnergy.QState ch3P);
        void SetHomeEnergyOutput3N(BraviBexHomeEnergy.QState ch3N);
        void SetHomeEnergyPower(bool power);
        void SetHomeEnergyActiveCurrentControl(BraviBexHomeEnergy.ActiveCurrentControlEnum activeCurrentControl);
        void SetHomeEnergyActiveCurrentCommand(float activeCurrentCommand);
        void SetHomeEnergyReactiveCurrentControl(BraviBexHomeEnergy.ReactiveCurrentControlEnum reactiveCurrentControl);
        void SetHomeEnergyReactiveCurrentCommand(float reactiveCurrentCommand);
        void SetHomeEnergyKp(float kp);
        void SetHomeEnergyKi(float ki);
        void SetHomeEnergyFFCoeffCosCommand(float ffCoeffCosCommand);
        void SetHomeEnergyFFCoeffSinCommand(float ffCoeffSinCommand);
        void SetHomeEnergyDCBusVoltageCmd(float voltage);
        void SetHomeEnergyDCVoltageKp(float value);
        void SetHomeEnergyDCVoltageKi(float value);
        /// <summary>
        /// Peak output voltage is an Int32, while every other voltage setter in this group takes a
        /// float.
        /// </summary>
        void SetHomeEnergyPeakOutputVoltage(Int32 voltage);
        void SetHomeEnergyOutputPowerLimit(float power);
        void SetHomeEnergyMPPTracker(BraviBexHomeEnergy.MPPTrackerEnum source);
        void SetHomeEnergyOutputFrequency(float frequency);
        void SetHomeEnergyBatteryMinimumVoltage(float voltage);
        /// <summary>
        /// The DC bus cut-off is an Int32, matching the int cut-off setter in the chopper group.
        /// </summary>
        void SetHomeEnergyDCBusCutOffFreq(Int32 value);
        void RefreshHomeEnergy();
        #endregion (HomeEnergy)

        #region (StatCom)
        /// <summary>
        /// StatCom opens and closes with bool results and exposes separate Kp/Ki pairs for active
        /// current, reactive current, DC bus voltage and AC bus voltage.
        /// </summary>
        bool OpenStatCom();
        bool CloseStatCom();

        void SetStatComType(BraviBexStatCom.FunctionType statComType);
        void SetStatComPower(bool power);
        void SetStatComControlMode(BraviBexStatCom.CtrlMode ctrlMode);
        void SetStatComVdcRefCommand(float vdcRefCommand);
        void SetStatComVacRefCommand(float vacRefCommand);
        void SetStatComIqRef(float iqref);
        /// <summary>
        /// The phase adjuster is an Int32, as in SetPwmRectifierPhaseAjuster; the gains around it
        /// are floats.
        /// </summary>
        void SetStatComPhaseAjuster(Int32 phaseAjuster);
        void SetStatComActiveCurrentKp(float activeCurrentKp);
        void SetStatComActiveCurrentKi(float activeCurrentKi);
        void SetStatComReactiveCurrentKp(float reactiveCurrentKp);
        void SetStatComReactiveCurrentKi(float reactiveCurrentKi);
        void SetStatComDCBusVoltageKp(float value);
        void SetStatComDCBusVoltageKi(float value);
        void SetStatComACBusVoltageKp(float value);
        void SetStatComACBusVoltageKi(float value);
        void RefreshStatCom();
        #endregion (StatCom)

        #region PMSM
        /// <summary>
        /// PMSM combines per-output QState setters, ramps, turbine geometry and control gains in
        /// one group.
        /// </summary>
        bool OpenPmsm();
        bool ClosePmsm();

        void SetPmsmType(BraviBexPmsm.FunctionType pmsmType);
        void SetPmsmSwitchingFrequency(float frequency);
        void SetPmsmDutyCycle(float dutyCycle);
        void SetPmsmFrequencyControl(BraviBexPmsm.FrequencyControlEnum value);
        void SetPmsmFrequency(float frequency);
        void SetPmsmKneeVoltage(float voltage);
        void SetPmsmKneeFrequency(float frequency);
        void SetPmsmBoostVoltage(float voltage);
        void SetPmsmOutput1P(BraviBexPmsm.QState ch1P);
        void SetPmsmOutput1N(BraviBexPmsm.QState ch1N);
        void SetPmsmOutput2P(BraviBexPmsm.QState ch2P);
        void SetPmsmOutput2N(BraviBexPmsm.QState ch2N);
        void SetPmsmOutput3P(BraviBexPmsm.QState ch3P);
        void SetPmsmOutput3N(BraviBexPmsm.QState ch3N);
        void SetPmsmPower(bool power);
        void SetPmsmAccelerationRamp(float ramp);
        void SetPmsmDecelerationRamp(float ramp);
        void SetPmsmControlMode(BraviBexPmsm.ControlModeEnum value);
        void SetPmsmPhaseSequence(BraviBexPmsm.PhaseSequenceEnum value);
        void SetPmsmMPPTracker(BraviBexPmsm.MPPTrackerEnum value);
        void SetPmsmTipSpeed(float value);
        void SetPmsmTurbineDiameter(float value);
        void SetPmsmTotalGearRatio(float value);
        void SetPmsmCommandInput(BraviBexPmsm.CommandInputEnum value);
        /// <summary>
        /// The speed command is an Int32, whereas the speed, flux and torque gains are floats. DFIG
        /// uses the same split.
        /// </summary>
        void SetPmsmSpeedCommand(Int32 value);
        void SetPmsmSpeedKp(float value);
        void SetPmsmSpeedKi(float value);
        void SetPmsmIq(float value);
        void SetPmsmId(float value);
        void SetPmsmFluxKp(float value);
        void SetPmsmFluxKi(float value);
        void SetPmsmTorqueKp(float value);
        void SetPmsmTorqueKi(float value);

        void RefreshPmsm();
        #endregion (PMSM)

        #region (Function 8960)
        /// <summary>
        /// The 8960 group starts with Start8960 rather than an Open method and ends with Close8960,
        /// both returning bool.
        /// </summary>
        bool Start8960();
        bool Close8960();

        /// <summary>
        /// Control mode, pulley ratio, power supply type and load type are Int32 codes, while the
        /// setters after them take typed BraviBex8960 enums.
        /// </summary>
        void Set8960ControlMode(Int32 controlMode);
        void Set8960PulleyRatio(Int32 pRatioMode);
        void Set8960PowerSupplyType(Int32 powerSupplyType);
        void Set8960LoadType(Int32 loadType);
        void Set8960Direction(BraviBex8960.DirectionType direction);
        void Set8960EmulatorType(BraviBex8960.EmulatorType emulatorType);
        void Set8960Polarity(BraviBex8960.PolarityEnum polarity);
        void Set8960BatteryType(BraviBex8960.BatteryTypeEnum batteryType);
        void Set8960EmulatorTypePS(BraviBex8960.EmulatorTypePSEnum emulatorTypePS);
        void Set8960ChargerTypeLeadAcid(BraviBex8960.ChargerTypeLeadAcidEnum chargerTypeLeadAcid);
        void Set8960ChargerTypeNiMH(BraviBex8960.ChargerTypeNiMHEnum chargerTypeNiMH);
        void Set8960ChargerTypeLithiumIon(BraviBex8960.ChargerTypeLithiumIonEnum chargerTypeLithiumIon);
        void Set8960DischargerType(BraviBex8960.DischargerTypeEnum dischargerType);

        /// <summary>
        /// Recording is switched with a YesNo value rather than a bool.
        /// </summary>
        void Set8960RecordData(YesNo recordData);
        void SetThermistorType(BraviBex8960.ThermistorType thermistorType);
        void SetOverHeat(float overHeat);

        /// <summary>
        /// The operation status is set as an Int32 but read back as BraviBex8960.Power, the same
        /// type StartInFirmware takes, so reading it does not return the Int32 that was set.
        /// </summary>
        void Set8960OpStatus(Int32 operationStatus);
        BraviBex8960.Power Get8960OpStatus();

        // Load tab
        void Set8960Voltage(float value);
        /// <summary>
        /// Voltage and current each come as a single value plus separate Plus and Neg setters.
        /// </summary>
        void Set8960VoltagePlus(float value);
        void Set8960VoltageNeg(float value);
        void Set8960Current(float value);
        void Set8960CurrentPlus(float value);
        void Set8960CurrentNeg(float value);

        // Power Supply tab
        void Set8960ACSourceVoltage(float value);
        void Set8960ACSourceOffset(Int32 value);
        void Set8960ACSourceFrequency(Int32 value);
        void Set8960AC50Voltage(float value);
        void Set8960AC60Voltage(float value);
        void Set8960FloFloatVoltage(float value);
        void Set8960FloMaxChargeCurrent(float value);
        void Set8960FlaMaxCurrent(float value);
        void Set8960FlaGassingVoltage(float value);
        void Set8960FlaCCurrent(float value);
        void Set8960FlaFloatVoltage(float value);
        void Set8960CvCurrent(float value);
        void Set8960CvCutoffVoltage(float value);
        void Set8960TCO(float value);
        void Set8960TcCurrent(float value);
        void Set8960TcTimeLimit(float value);
        void Set8960DVCurrent(float value);
        void Set8960DVdV(float value);
        void Set8960DTCurrent(float value);
        void Set8960DTdT(float value);
        void Set8960TscCurrent1(float value);
        void Set8960TscdT1(float value);
        void Set8960TscCurrent2(float value);
        void Set8960TscDuration2(float value);
        void Set8960TscCurrent3(float value);
        void Set8960LiType(BraviBex8960.LiTypeEnum value);
        void Set8960LiCellType(BraviBex8960.LiCellTypeEnum value);
        /// <summary>
        /// The lithium-ion CC, CV, cut-off and capacity values are passed as strings, unlike the
        /// float setters around them. Converting them to numbers is left to the implementation.
        /// </summary>
        void Set8960LiCC(string value);
        void Set8960LiCV(string value);
        void Set8960LiCutOffCurrent(string value);
        void Set8960LiCutOffVoltage(string value);
        void Set8960LiRatedCapacity(string value);


        // Battery tab
        void Set8960DisCurrent(float value);
        /// <summary>
        /// The mode parameter is qualified with LVApp, a namespace outside the using directives of
        /// this file.
        /// </summary>
        void SetOBRORAMode(LVApp.ExecutingMode mode);
        void Set8960DisDuration(float value);
        void Set8960DisCutoffVoltage(float value);


        // Prime Mover tab
        void Set8960TqTorque2Quad(float value);
        /// <summary>
        /// Speed droop is chosen with an enum and its amount set as a float. Clockwise and
        /// counter-clockwise speed and torque values each have their own setter.
        /// </summary>
        void Set8960SpPrimeMover(float value);
        void Set8960SpeedDroop(BraviBex8960.SpeedDroopType value);
        void Set8960Droop(float value);
        void Set8960NominalTorque(float value);

        void Set8960SpPrimeMoverCW(float value);
        void Set8960SpPrimeMoverCCW(float value);
        void Set8960SpCSPrimeMoverCW(float value);
        void Set8960SpCSPrimeMoverCCW(float value);
        void Set8960SpSpeed4Quad(float value);

        void Set8960TqPrimeMover(float value);
        void Set8960TqCTPrimeMoverCW(float value);
        void Set8960TqCTPrimeMoverCCW(float value);

        void Set8960MlInertia(float value);
        /// <summary>
        /// The torque-speed curve arrives as a rectangular two-dimensional float array. The
        /// signature does not fix its dimensions.
        /// </summary>
        void Set8960MlTNCurve(float[,] value);

        /// <summary>
        /// Speed steps and torque steps each take a start, finish, step number and step time, with
        /// the step number as a float.
        /// </summary>
        void Set8960SsStartSpeed(float value);
        void Set8960SsFinishSpeed(float value);
        void Set8960SsStepNumber(float value);
        void Set8960SsStepTime(float value);

        void Set8960TsStartTorque(float value);
        void Set8960TsFinishTorque(float value);
        void Set8960TsStepNumber(float value);
        void Set8960TsStepTime(float value);

        void Set8960WtWindSpeed(float value);
        void Set8960WtAirDensity(float value);
        void Set8960WtType(BraviBex8960.WindTurbineType value);
        void Set8960WtAutoPitch(BraviBex8960.WindTurbineAutoPitchEnum value);
        void Set8960WtPowerLimit(float value);
        void Set8960WtPitch(float value);
        /// <summary>
        /// Wind-turbine pitch is one of the few 8960 parameters with a getter, Get8960WtPitch,
        /// alongside its setter.
        /// </summary>
        float Get8960WtPitch();
        void Set8960WtInertia(float value);
        void Set8960WtGearRatio(float value);


        void Set8960SpeShading(BraviBex8960.SpeShadingEnum value);
        /// <summary>
        /// Series count, parallel count and irradiance are Int32, while shading and panel control
        /// are enums.
        /// </summary>
        void Set8960SpeNbrInSeries(Int32 value);
        void Set8960SpeNbrInParallel(Int32 value);
        void Set8960SpeIrradiance(Int32 value);
        void Set8960SpePanelCtrl(BraviBex8960.PanelCtrlEnum value);
        
        /// <summary>
        /// This setter takes a double. Get8960BatteryTimeElapsed is the only other member here that
        /// uses double rather than float.
        /// </summary>
        void Set8960SpeCosTeta(double value);

        void Set8960HtType(BraviBex8960.HydraulicTurbineType value);
        void Set8960HtVaneSpeedMax(float value);
        void Set8960HtVaneSpeed(float value);
        void Set8960HtInertia(float value);

        void Set8960EnType(BraviBex8960.EngineType value);
        void Set8960EnFuelRackPosition(float value);
        void Set8960EnInertia(float value);

        void Set8960BiMass(float value);
        void Set8960BiWheelDiam(float value);
        void Set8960BiCoeffRoll(float value);
        void Set8960BiGearRatio(float value);
        void Set8960BiArea(float value);
        void Set8960BiDrag(float value);
        void Set8960BiAirDensity(float value);
        void Set8960BiWindSpeed(float value);
        void Set8960BiRoadGrade(float value);
        void Set8960BiPowerRider(float value);


        // Torque Control tab
        void Set8960SpeedKp(float value);
        void Set8960SpeedKi(float value);
        void Set8960SpeedKd(float value);
        void Set8960TorqueKp(float value);
        void Set8960TorqueKi(float value);
        void Set8960TorqueKd(float value);
        void Set8960PositiveTorqueCalib(Int32 value);
        void Set8960NegativeTorqueCalib(Int32 value);

        /// <summary>
        /// StartInFirmware takes a BraviBex8960.Power. Refresh8960, Init8960 and Poll8960 take no
        /// arguments and return nothing.
        /// </summary>
        void StartInFirmware(BraviBex8960.Power started);
        void Refresh8960();
        void Init8960();
        void Poll8960();
        void Set8960LoadSwitch(bool value);
        /// <summary>
        /// The Ask methods return nothing. Their results are read through separate getters such as
        /// Get8960kVrpmFactor, and Write8960kVrpmInFlash takes no value.
        /// </summary>
        void Ask8960SpeedsForInertia();
        void Ask8960kVrpm();
        float Get8960kVrpmFactor();
        void Write8960kVrpmInFlash();
        void FlashTorqueValues();
        /// <summary>
        /// The auto-calibration speed, time and current are each exposed as a float getter.
        /// </summary>
        float Get8960SpeedForAutoCalib();
        float Get8960TimeForAutoCalib();
        float Get8960CurrentForAutoCalib();
        /// <summary>
        /// Charger, discharger and lithium-ion progress come back as BraviBex8960 step enums, and
        /// Get8960StopParameter returns a BraviBex8960.StopParameter.
        /// </summary>
        BraviBex8960.DischargeStep Get8960DischargerStep();
        BraviBex8960.ChargeStep Get8960ChargerStep();
        double Get8960BatteryTimeElapsed();
        BraviBex8960.LithiumIonStep Get8960LithiumIonStep();
        BraviBex8960.StopParameter Get8960StopParameter();
        /// <summary>
        /// The friction table is an int array passed with a bool named ccw. The calibration, copy
        /// and overwrite calls after it take no arguments.
        /// </summary>
        void Set8960FrictionLookup(int[] table, bool ccw);
        void Set8960FrictionCalibrationMode();
        void Set8960CancelFrictionCalibrationMode();
        void Set8960CopyDefaultFriction();
        void Set8960OverwriteFrictionLUT();
        void Set8960StartCalibration();
        void Set8960StopCalibration();
        void Set8960StartkVrpmCalibration();
        void Set8960StopSpeedCalibration();
        /// <summary>
        /// Language, units, analog output and control are written as four bytes here and read back
        /// through four ref bytes in Get8960LangAndUnits. Ref arguments must be assigned before the
        /// call.
        /// </summary>
        void Set8960LanguageAndUnits(Byte language, Byte units, Byte analogOutputN, Byte control);
        void Get8960LangAndUnits(ref Byte language, ref Byte units, ref Byte nScale, ref Byte control);
        float Get8960VanePosition();
        /// <summary>
        /// Get8960CalibrationState returns a Boolean and also fills three ref Booleans, so the
        /// caller gets four flags from one call.
        /// </summary>
        Boolean Get8960CalibrationState(ref Boolean calibrated, ref Boolean compensated, ref Boolean speedCalibrated);
        void SendCustomCmd();

        #endregion (Function 8960)

        #region (Function 8540)
        /// <summary>
        /// The 8540 group is compact: start and close return bool, function and power use
        /// BraviBex8540 enums, speed and torque are floats.
        /// </summary>
        bool Start8540();
        bool Close8540();

        void Set8540Function(BraviBex8540.Function value);
        void Set8540StartStop(BraviBex8540.Power value);
        void Set8540Speed(float value);
        void Set8540Torque(float value);
        void Refresh8540();
        #endregion (Function 8540)

        #region (Function Harmonics)
        /// <summary>
        /// The fundamental frequency has a getter and a setter. Its type and the harmonic input are
        /// Int32 codes, and the start call returns ErrorType like the other acquisition starts.
        /// </summary>
        float GetFundamentalFreq();
        void SetHarmonicInput(Int32 input);
        void SetFundamentalFreq(float freq);
        BraviBexGlobal.ErrorType SetStartHarmonicAcq(bool value);
        void SetFundamentalFreqType(Int32 type);
        #endregion (Function Harmonics)

        #region (MV_RECT) (Mod?le PWM Rectifier - AC9063)
        /// <summary>
        /// In the PWM rectifier group, SetPwmRectifierPower returns BraviBexGlobal.ErrorType
        /// instead of void, unlike the chopper, thyristor and other power setters.
        /// </summary>
        bool OpenPwmRectifier();
        bool ClosePwmRectifier();
        void SetPwmRectifierType(BraviBexPwmRectifier.FunctionType pwmRectifierType);
        BraviBexGlobal.ErrorType SetPwmRectifierPower(bool power);
        void SetPwmRectifierActiveCurrentCommand(float activeCurrentCommand);
        void SetPwmRectifierReactiveCurrentCommand(float reactiveCurrentCommand);
        void SetPwmRectifierReactivePowerCommand(float reactivePowerCommand);
        void SetPwmRectifierPhaseAjuster(Int32 phaseAjuster);
        void SetPwmRectifierActiveCurrentKp(float activeCurrentKp);
        void SetPwmRectifierActiveCurrentKi(float activeCurrentKi);
        void SetPwmRectifierReactiveCurrentKp(float reactiveCurrentKp);
        void SetPwmRectifierReactiveCurrentKi(float reactiveCurrentKi);
        void SetPwmRectifierIdKp(float idKp);
        void SetPwmRectifierIdKi(float idKi);
        void SetPwmRectifierIqKp(float iqKp);
        void SetPwmRectifierIqKi(float iqKi);
        void SetPwmRectifierDCBusVoltage(float value);
        void SetPwmRectifierControllerKp(float value);
        void SetPwmRectifierControllerKi(float value);
        void SetPwmRectifierDcBusKp(float value);
        void SetPwmRectifierDcBusKi(float value);
        void SetPwmRectifierPowerLimit(float value);
        void SetPwmRectifierPowerIntGain(float value);
        void SetPwmRectifierArrayConfiguration(BraviBexPwmRectifier.ArrayConfigurationEnum value);
        void SetPwmRectifierDutyCycle(float value);
        void SetPwmRectifierControlType(BraviBexPwmRectifier.ControlTypeEnum value);
        void SetPwmRectifierIdPropGain(float value);
        void SetPwmRectifierIdIntGain(float value);
        void SetPwmRectifierIqPropGain(float value);
        void SetPwmRectifierIqIntGain(float value);
        void SetPwmRectifierRefVoltage(float value);
        void SetPwmRectifierRefVoltageRamp(float value);
        void SetPwmRectifierRefFrequency(float value);
        void SetPwmRectifierEdPropGain(float value);
        void SetPwmRectifierEdIntGain(float value);
        void SetPwmRectifierEqPropGain(float value);
        void SetPwmRectifierEqIntGain(float value);
        void SetPwmRectifierRefActivePower(float value);
        void SetPwmRectifierRefReactivePower(float value);
        void SetPwmRectifierVoltageReference(float value);
        void RefreshPwmRectifier();
        #endregion (MV_RECT) (Mod?le PWM Rectifier - AC9063)

        #region (Generator Controller)
        /// <summary>
        /// The generator controller carries the synchronisation setters that also appear under
        /// Synchroscope and DFIG, plus voltage, firing-angle and governor controls.
        /// </summary>
        bool OpenGeneratorCtrl();
        bool CloseGeneratorCtrl();

        void SetGeneratorCtrlType(BraviBexGeneratorCtrl.FunctionType generatorCtrlType);
        void SetGeneratorCtrlPower(bool power);
        void SetGeneratorCtrlNominalVoltage(float nominalVoltage);
        void SetGeneratorCtrlLiveBusVoltageThreshold(float liveBusVoltageThreshold);
        void SetGeneratorCtrlVoltageDifference(float voltageDifference);
        void SetGeneratorCtrlFrequencyDifference(float frequencyDifference);
        void SetGeneratorCtrlPhaseDifference(float phaseDifference);
        void SetGeneratorCtrlCBOperateTime(float cbOperateTime);
        void SetGeneratorCtrlRelayOutput(BraviBexGeneratorCtrl.RelayOutputEnum relayOutput);
        void SetGeneratorCtrlDeadBusVoltageThreshold(float deadBusVoltageThreshold);
        void SetGeneratorCtrlDeadTime(float deadTime);
        void SetGeneratorCtrlGeneratorVoltageCommand(float generatorVoltageCommand);
        void SetGeneratorCtrlVoltageDroop(float voltageDroop);
        void SetGeneratorCtrlVoltageRamp(float voltageRamp);
        void SetGeneratorCtrlControlMode(BraviBexGeneratorCtrl.ControlModeEnum controlMode);
        void SetGeneratorCtrlFiringAngle(float firingAngle);
        void SetGeneratorCtrlMinFiringAngleLimit(float minFiringAngleLimit);
        void SetGeneratorCtrlMaxFiringAngleLimit(float maxFiringAngleLimit);
        void SetGeneratorCtrlVoltageKp(float voltageKp);
        void SetGeneratorCtrlVoltageKi(float voltageKi);
        void SetGeneratorCtrlGovControlMode(BraviBexGeneratorCtrl.GovControlModeEnum govControlMode);
        void SetGeneratorCtrlSpeedCommand(float speedCommand);
        void SetGeneratorCtrlSpeedDroop(float speedDroop);
        void SetGeneratorCtrlAcceleration(float acceleration);
        void SetGeneratorCtrlKp(float kp);
        void SetGeneratorCtrlKi(float ki);
        void SetGeneratorCtrlKd(float kd);

        /// <summary>
        /// RefreshGeneratorCtrl takes BraviBexGlobal.PoolAdding, like RefreshSvc.
        /// </summary>
        void RefreshGeneratorCtrl(BraviBexGlobal.PoolAdding poolAdding);
        #endregion(Generator Controller)

        #region (Synchroscope)
        /// <summary>
        /// The synchroscope has the same nominal-voltage, live-bus, difference, breaker-time, relay
        /// and dead-bus setters as the generator controller, with its own enum types.
        /// </summary>
        bool OpenSynchroscope();
        bool CloseSynchroscope();

        void SetSynchroscopeType(BraviBexSynchroscope.FunctionType synchroscopeType);
        void SetSynchroscopeNominalVoltage(float nominalVoltage);
        void SetSynchroscopeLiveBusVoltageThreshold(float liveBusVoltageThreshold);
        void SetSynchroscopeVoltageDifference(float voltageDifference);
        void SetSynchroscopeFrequencyDifference(float frequencyDifference);
        void SetSynchroscopePhaseDifference(float phaseDifference);
        void SetSynchroscopeCBOperateTime(float cbOperateTime);
        void SetSynchroscopeRelayOutput(BraviBexSynchroscope.RelayOutputEnum relayOutput);
        void SetSynchroscopeDeadBusVoltageThreshold(float deadBusVoltageThreshold);
        void SetSynchroscopeDeadTime(float deadTime);

        /// <summary>
        /// The synchroscope power setter returns BraviBexGlobal.ErrorType, as SetPwmRectifierPower
        /// does.
        /// </summary>
        BraviBexGlobal.ErrorType SetSynchroscopePower(bool power);

        void RefreshSynchroscope();
        #endregion (Synchroscope)

        #region (DFIG)
        /// <summary>
        /// DFIG repeats the synchronisation setters and adds turbine, speed, flux, torque and
        /// reactive gain setters.
        /// </summary>
        bool OpenDfig();
        bool CloseDfig();

        void SetDfigType(BraviBexDfig.FunctionType dfig);
        void SetDfigNominalVoltage(float nominalVoltage);
        void SetDfigPower(bool power);
        void SetDfigLiveBusVoltageThreshold(float liveBusVoltageThreshold);
        void SetDfigVoltageDifference(float voltageDifference);
        void SetDfigFrequencyDifference(float frequencyDifference);
        void SetDfigPhaseDifference(float phaseDifference);
        void SetDfigCBOperateTime(float cbOperateTime);
        void SetDfigRelayOutput(BraviBexDfig.RelayOutputEnum relayOutput);
        void SetDfigDeadBusVoltageThreshold(float deadBusVoltageThreshold);
        void SetDfigDeadTime(float deadTime);

        void SetDfigTipSpeed(float value);
        void SetDfigTurbineDiameter(float value);
        void SetDfigTotalGearRatio(float value);
        void SetDfigSpeedControl(BraviBexDfig.SpeedControlEnum value);
        void SetDfigSpeedCommand(Int32 value);
        void SetDfigSpeedKp(float value);
        void SetDfigSpeedKi(float value);
        void SetDfigIq(float value);
        void SetDfigFluxKp(float value);
        void SetDfigFluxKi(float value);
        void SetDfigTorqueKp(float value);
        void SetDfigTorqueKi(float value);
        void SetDfigReactiveKp(float value);
        void SetDfigReactiveKi(float value);

        void RefreshDfig();
        #endregion (DFIG)

        #region Events
        /// <summary>
        /// Sixteen events, each typed by its own delegate in BraviBexGlobal. Subscribers can only
        /// add or remove handlers, because in C# only the implementing class can raise an event.
        /// </summary>
        event BraviBexGlobal.TransferScopeHandler TransferScopeEvent;
        event BraviBexGlobal.TransferPhasorHandler TransferPhasorEvent;
        event BraviBexGlobal.TransferHarmonicHandler TransferHarmonicEvent;
        event BraviBexGlobal.TransferThyristorHandler TransferThyristorEvent;
        event BraviBexGlobal.TransferSynchroscopeHandler TransferSynchroscopeEvent;
        event BraviBexGlobal.TransferHomeEnergyHandler TransferHomeEnergyEvent;
        event BraviBexGlobal.TransferPwmRectifierHandler TransferPwmRectifierEvent;
        event BraviBexGlobal.Transfer8960Handler Transfer8960Event;
        event BraviBexGlobal.Transfer8540Handler Transfer8540Event;
        event BraviBexGlobal.TransferSvcHandler TransferSvcEvent;
        event BraviBexGlobal.TransferStatComHandler TransferStatComEvent;
        event BraviBexGlobal.TransferGeneratorCtrlHandler TransferGeneratorCtrlEvent;
        event BraviBexGlobal.TransferPmsmHandler TransferPmsmEvent;
        event BraviBexGlobal.TransferChopperHandler TransferChopperEvent;
        event BraviBexGlobal.TransferDfigHandler TransferDfigEvent;
        event BraviBexGlobal.TransferMeteringHandler TransferMeteringEvent;
        #endregion
	}
}
