/*
 * Turns lists of numeric functionality codes into package bit flags, and maps power-supply and
 * load modes to package indices. GetPackages builds one instance per functionality entry, giving
 * the base constructor a bitmask with one bit per recognised code. The boolean properties then
 * read single bits of activePackages. The two GetPackage overloads check a mode against the static
 * boxed-enum tables below. The index they return is a small package number, not a bit position.
 */
using System.Collections.Generic;

namespace RaltaLia.GarmeTec.PrivoTia
{
    public class Module8960Packages : ModulePackages
    {
        /// <summary>
        /// The value passed is the bitmask built in GetPackages. Bit k (value 1 &lt;&lt; k) stands
        /// for functionality code k, as the properties below read it.
        /// </summary>
        public Module8960Packages(int packages)
            : base(packages)
        {
        }

        /// <summary>
        /// Returns an array the same length as the input list, one package object per entry, in the
        /// same order. A null list or a null functionality array inside an entry throws.
        /// </summary>
        static public Module8960Packages[] GetPackages(List<BraviBexFunctionality> functionalities)
        {
            // Accumulates 1 << code for each code 0 to 7 in the current entry.
            int moduleFunctionalities;
            // Counts every code other than -1 in the current entry, including codes outside 0 to 7
            // that add no bit.
            int nbOBRORA;

            Module8960Packages[] packages = new Module8960Packages[functionalities.Count];

            for (int i = 0; i < functionalities.Count; i++)
            {
                // Both counters are reset per entry so values don't leak from one list item into
                // the next.
                moduleFunctionalities = 0;
                nbOBRORA = 0;
                for (int j = 0; j < functionalities[i].functionality.Length; j++)
                {
                    // Code k adds 2^k. Any other value, including -1, falls through without adding
                    // a bit. The switch uses addition, not OR, so a code that appears twice is
                    // summed twice.
                    switch (functionalities[i].functionality[j])
                    {
                        case 0:
                            moduleFunctionalities += 1;
                            break;
                        case 1:
                            moduleFunctionalities += 2;
                            break;
                        case 2:
                            moduleFunctionalities += 4;
                            break;
                        case 3:
                            moduleFunctionalities += 8;
                            break;
                        case 4:
                            moduleFunctionalities += 16;
                            break;
                        case 5:
                            moduleFunctionalities += 32;
                            break;
                        case 6:
                            moduleFunctionalities += 64;
                            break;
                        case 7:
                            moduleFunctionalities += 128;
                            break;
                    }
                    // Example: codes {0, 3, -1} give moduleFunctionalities 1 + 8 = 9 and nbOBRORA
                    // 2. Codes {9} give 0 and 1.
                    if (functionalities[i].functionality[j] != -1)
                    {
                        nbOBRORA++;
                    }
                }

                packages[i] = new Module8960Packages(moduleFunctionalities);
                // NbFunctionalities is set after construction, so it is not part of what the base
                // constructor receives.
                packages[i].NbFunctionalities = nbOBRORA;
            }
            return packages;
        }

        /// <summary>
        /// Returns 0 for base pack, 1 for fast lead, 2 for NiMH, 3 for solar panel, 4 for
        /// lithium-ion, or -1 when the type is in none of these tables. The loops run in order and
        /// don't stop early, so a type listed in several tables gets the index of the last table
        /// that holds it.
        /// </summary>
        public static int GetPackage(BraviBex8960.PowerSupplyType psType)
        {
            int package = -1;

            for (int i = 0; i < BasePackPowerSupply.Length; i++)
            {
                // Each table entry is a boxed enum. The cast unboxes it and throws if the entry is
                // not exactly a PowerSupplyType.
                if (psType == (BraviBex8960.PowerSupplyType)BasePackPowerSupply[i])
                {
                    package = 0;
                }
            }
            // Index 1 here is not the bit used by FastLeadActive (value 4). Callers must not use
            // these indices as bit positions.
            for (int i = 0; i < FastLeadPack.Length; i++)
            {
                if (psType == (BraviBex8960.PowerSupplyType)FastLeadPack[i])
                {
                    package = 1;
                }
            }
            for (int i = 0; i < NiMhPack.Length; i++)
            {
                if (psType == (BraviBex8960.PowerSupplyType)NiMhPack[i])
                {
                    package = 2;
                }
            }
            for (int i = 0; i < SolarPanelPack.Length; i++)
            {
                if (psType == (BraviBex8960.PowerSupplyType)SolarPanelPack[i])
                {
                    package = 3;
                }
            }
            for (int i = 0; i < LithiumIonPack.Length; i++)
            {
                if (psType == (BraviBex8960.PowerSupplyType)LithiumIonPack[i])
                {
                    package = 4;
                }
            }
            return package;
        }

        /// <summary>
        /// Same scheme for loads: 0 base pack, 1 turbines, 2 bicycle, -1 when nothing matches, with
        /// later tables winning on overlap.
        /// </summary>
        public static int GetPackage(BraviBex8960.LoadType ldType)
        {
            int package = -1;

            for (int i = 0; i < BasePackDynamometer.Length; i++)
            {
                // The unboxing cast requires every entry of these tables to be a LoadType.
                if (ldType == (BraviBex8960.LoadType)BasePackDynamometer[i])
                {
                    package = 0;
                }
            }
            for (int i = 0; i < TurbinesPack.Length; i++)
            {
                if (ldType == (BraviBex8960.LoadType)TurbinesPack[i])
                {
                    package = 1;
                }
            }
            for (int i = 0; i < BicyclePack.Length; i++)
            {
                if (ldType == (BraviBex8960.LoadType)BicyclePack[i])
                {
                    package = 2;
                }
            }
            return package;
        }

        /// <summary>
        /// Bit value 1 matches functionality code 0.
        /// </summary>
        public bool BasePackActive
        {
            get
            {
                return (this.activePackages & 1) != 0;
            }
        }

        /// <summary>
        /// Bit value 2 matches functionality code 1.
        /// </summary>
        public bool TurbinesActive
        {
            get
            {
                return (this.activePackages & 2) != 0;
            }
        }

        /// <summary>
        /// Bit value 4 matches functionality code 2.
        /// </summary>
        public bool FastLeadActive
        {
            get
            {
                return (this.activePackages & 4) != 0;
            }
        }

        /// <summary>
        /// Bit value 8 matches functionality code 3.
        /// </summary>
        public bool NiMHActive
        {
            get
            {
                return (this.activePackages & 8) != 0;
            }
        }

        /// <summary>
        /// Bit value 16 matches functionality code 4.
        /// </summary>
        public bool SolarPanelActive
        {
            get
            {
                return (this.activePackages & 16) != 0;
            }
        }

        /// <summary>
        /// Bit value 32 matches functionality code 5.
        /// </summary>
        public bool SDKActive
        {
            get
            {
                return (this.activePackages & 32) != 0;
            }
        }

        /// <summary>
        /// Bit value 64 matches functionality code 6.
        /// </summary>
        public bool LithiumIonActive
        {
            get
            {
                return (this.activePackages & 64) != 0;
            }
        }

        /// <summary>
        /// Bit value 128 matches functionality code 7, the highest bit GetPackages can set.
        /// </summary>
        public bool BicycleActive
        {
            get
            {
                return (this.activePackages & 128) != 0;
            }
        }

        /// <summary>
        /// Power-supply modes that GetPackage(PowerSupplyType) maps to index 0. The fields are
        /// public and writable, so any change to their contents changes that mapping.
        /// </summary>
        public static object[] BasePackPowerSupply = new object[]{
            BraviBex8960.PowerSupplyType.Voltage,
            BraviBex8960.PowerSupplyType.VoltagePlus,
            BraviBex8960.PowerSupplyType.VoltageNeg,
            BraviBex8960.PowerSupplyType.Current,
            BraviBex8960.PowerSupplyType.CurrentPlus,
            BraviBex8960.PowerSupplyType.CurrentNeg,
            BraviBex8960.PowerSupplyType.ACPowerSource,
            BraviBex8960.PowerSupplyType.ACPowerSource50Hz,
            BraviBex8960.PowerSupplyType.ACPowerSource60Hz,
            BraviBex8960.PowerSupplyType.DCFixed200V,
            BraviBex8960.PowerSupplyType.FloatLeadAcid
        };

        /// <summary>
        /// Holds ACPowerSource and DCFixed200V, which are also in BasePackPowerSupply. GetPackage
        /// does not read this table.
        /// </summary>
        public static object[] BasePackPowerSupplyA4 = new object[]
        {
            BraviBex8960.PowerSupplyType.DCVoltageSource,
            BraviBex8960.PowerSupplyType.DCCurrentSource,
            BraviBex8960.PowerSupplyType.ACPowerSource,
            BraviBex8960.PowerSupplyType.DCFixed200V,
            BraviBex8960.PowerSupplyType.BatteryChargers
        };

        /// <summary>
        /// The single mode mapped to index 1.
        /// </summary>
        public static object[] FastLeadPack = new object[]
        {
            BraviBex8960.PowerSupplyType.FastLeadAcid
        };

        /// <summary>
        /// Modes mapped to index 2.
        /// </summary>
        public static object[] NiMhPack = new object[] 
        {
            BraviBex8960.PowerSupplyType.VoltageCutOff,
            BraviBex8960.PowerSupplyType.TimedCharge,
            BraviBex8960.PowerSupplyType.WithdVdt,
            BraviBex8960.PowerSupplyType.WithdTdt,
            BraviBex8960.PowerSupplyType.ThreeStepCharge
        };

        /// <summary>
        /// Checked last in GetPackage, so a mode listed here would override any earlier match with
        /// index 4.
        /// </summary>
        public static object[] LithiumIonPack = new object[]
        {
            BraviBex8960.PowerSupplyType.LithiumIon
        };

        /// <summary>
        /// GetPackage does not read this table or the next two, so these modes return -1 from it.
        /// </summary>
        public static object[] DischargerPack = new object[]
        {
            BraviBex8960.PowerSupplyType.Discharger
        };

        public static object[] DischargerA4Pack = new object[]
        {
            BraviBex8960.PowerSupplyType.BatteryDischarger
        };

        /// <summary>
        /// Modes mapped to index 3.
        /// </summary>
        public static object[] SolarPanelPack = new object[] 
        {
            BraviBex8960.PowerSupplyType.SolarPanel,
            BraviBex8960.PowerSupplyType.SolarPanelWithShading
        };

        public static object[] EmulatorsPSPack = new object[] 
        {
            BraviBex8960.PowerSupplyType.Emulators
        };

        /// <summary>
        /// The battery, charger and emulator tables from here on hold other enum types and are not
        /// read by either GetPackage overload.
        /// </summary>
        public static object[] BasePackBatteryType = new object[]
        {
            BraviBex8960.BatteryTypeEnum.LeadAcid
        };

        public static object[] LithiumIonPackBatteryType = new object[]
        {
            BraviBex8960.BatteryTypeEnum.LithiumIon
        };

        public static object[] NiMHPackBatteryType = new object[]
        {
            BraviBex8960.BatteryTypeEnum.NiMH
        };

        public static object[] SolarPanelPackEmulatorType = new object[]
        {
            BraviBex8960.EmulatorTypePSEnum.SolarPanel,
            BraviBex8960.EmulatorTypePSEnum.SolarPanelWithShading
        };

        public static object[] BasePackLeadAcidType = new object[]
        {
            BraviBex8960.ChargerTypeLeadAcidEnum.FloatLeadAcid
        };

        public static object[] LeadAcidPackLeadAcidType = new object[]
        {
            BraviBex8960.ChargerTypeLeadAcidEnum.FastLeadAcid
        };

        public static object[] NiMHPackNiMHype = new object[]
        {
            BraviBex8960.ChargerTypeNiMHEnum.ThreeStepCharge,
            BraviBex8960.ChargerTypeNiMHEnum.TimedCharge,
            BraviBex8960.ChargerTypeNiMHEnum.VoltageCutOff,
            BraviBex8960.ChargerTypeNiMHEnum.WithdTdt,
            BraviBex8960.ChargerTypeNiMHEnum.WithdVdt
        };

        public static object[] LithiumIonPackLithiumIonType = new object[]
        {
            BraviBex8960.ChargerTypeLithiumIonEnum.LithiumIon
        };


        /// <summary>
        /// Load modes mapped to index 0 by GetPackage(LoadType).
        /// </summary>
        public static object[] BasePackDynamometer = new object[] 
        {
            BraviBex8960.LoadType.Torque2Quad,
            BraviBex8960.LoadType.PrimeMoverCW,
            BraviBex8960.LoadType.PrimeMoverCCW,
            BraviBex8960.LoadType.CSPrimeMoverCW,
            BraviBex8960.LoadType.CSPrimeMoverCCW,
            BraviBex8960.LoadType.Speed4Quad,
            BraviBex8960.LoadType.MechanicalLoad,
            BraviBex8960.LoadType.CTPrimeMoverCW,
            BraviBex8960.LoadType.CTPrimeMoverCCW,
            BraviBex8960.LoadType.SpeedSweep
        };

        /// <summary>
        /// Shares SpeedSweep with BasePackDynamometer. GetPackage does not read this table.
        /// </summary>
        public static object[] BasePackDynamometerA4 = new object[]
        {
            BraviBex8960.LoadType.Brake,
            BraviBex8960.LoadType.Speed,
            BraviBex8960.LoadType.Torque,
            BraviBex8960.LoadType.SpeedSweep,
            BraviBex8960.LoadType.Emulator
        };

        /// <summary>
        /// Load modes mapped to index 1.
        /// </summary>
        public static object[] TurbinesPack = new object[] 
        {
            BraviBex8960.LoadType.WindTurbine,
            BraviBex8960.LoadType.HydraulicTurbine,
            BraviBex8960.LoadType.Engine
        };

        /// <summary>
        /// Checked last in GetPackage(LoadType), so Bicycle yields 2.
        /// </summary>
        public static object[] BicyclePack = new object[]
        {
            BraviBex8960.LoadType.Bicycle
        };

        /// <summary>
        /// The emulator tables use EmulatorType rather than LoadType and are not read by
        /// GetPackage.
        /// </summary>
        public static object[] BasePackEmulator = new object[]
        {
            BraviBex8960.EmulatorType.FlyWheel,
            BraviBex8960.EmulatorType.Fan,
            BraviBex8960.EmulatorType.Grinder,
            BraviBex8960.EmulatorType.Conveyor,
            BraviBex8960.EmulatorType.Calender,
            BraviBex8960.EmulatorType.Crane,
            BraviBex8960.EmulatorType.UserDefined
        };

        /// <summary>
        /// Same three members as TurbinesPack, but as EmulatorType values.
        /// </summary>
        public static object[] TurbinesPackEmulator = new object[]
        {
            BraviBex8960.EmulatorType.WindTurbine,
            BraviBex8960.EmulatorType.HydraulicTurbine,
            BraviBex8960.EmulatorType.Engine
        };

        /// <summary>
        /// EmulatorType counterpart of BicyclePack.
        /// </summary>
        public static object[] BicyclePackEmulator = new object[]
        {
            BraviBex8960.EmulatorType.Bicycle
        };
    }
}
