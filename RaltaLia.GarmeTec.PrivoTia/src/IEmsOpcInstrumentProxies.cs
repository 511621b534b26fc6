namespace RaltaLia.GarmeTec.PrivoTia
{
    // The OPC proxy of each instrument application. A host gives an instrument's OPC data
    // (IDataInstrument.GetProxyType names one of these) to the proxy that implements it.
    public interface IEmsOpc8960CtrlProxy : IEmsOpcProxy { }
    public interface IEmsOpcAnalogOutputProxy : IEmsOpcProxy { }
    public interface IEmsOpcBatteryModuleProxy : IEmsOpcProxy { }
    public interface IEmsOpcChopperProxy : IEmsOpcProxy { }
    public interface IEmsOpcDfigProxy : IEmsOpcProxy { }
    public interface IEmsOpcDigitalOutputProxy : IEmsOpcProxy { }
    public interface IEmsOpcDigitalOutputModuleProxy : IEmsOpcProxy { }
    public interface IEmsOpcGeneratorCtrlProxy : IEmsOpcProxy { }
    public interface IEmsOpcHomeEnergyProxy : IEmsOpcProxy { }
    public interface IEmsOpcHvdcProxy : IEmsOpcProxy { }
    public interface IEmsOpcMeteringProxy : IEmsOpcProxy { }
    public interface IEmsOpcPMSMProxy : IEmsOpcProxy { }
    public interface IEmsOpcPwmRectifierProxy : IEmsOpcProxy { }
    public interface IEmsOpcStatcomProxy : IEmsOpcProxy { }
    public interface IEmsOpcSvcProxy : IEmsOpcProxy { }
    public interface IEmsOpcSynchroscopeProxy : IEmsOpcProxy { }
    public interface IEmsOpcThyristorProxy : IEmsOpcProxy { }
}
