/*
 * Works out which feature packs each module carries and keeps them in two forms: a list of pack
 * numbers and a bit mask in the inherited activePackages field, where pack n sets bit n.
 * GetPackages builds one instance per functionality record, counting its non-empty slots and
 * keeping only the pack numbers that ValidFeature accepts. CheckFeatureInModule searches the list,
 * while the ...Active properties each test one bit of the mask. The static arrays list each pack's
 * function types from the matching BraviBex classes, boxed as object so enums of different types
 * share one element type.
 */
using System;
using System.Collections.Generic;

namespace RaltaLia.GarmeTec.PrivoTia
{
    public class Module9063Packages : ModulePackages
    {
        /// <summary>
        /// Holds the pack numbers that passed ValidFeature in GetPackages, in the order met; a
        /// repeated pack appears once per occurrence.
        /// </summary>
        protected List<int> validFunctionalities;

        public Module9063Packages()
        {
            this.validFunctionalities = new List<int>();
        }

        /// <summary>
        /// Items are ORed into activePackages exactly as given, not shifted as in GetPackages, so
        /// each must already be a bit mask: {2, 8} gives 10, the same mask as packs 1 and 3.
        /// validFunctionalities stays empty here, so NbFunctionalitiesAvailable is 0 and
        /// CheckFeatureInModule returns false, while the flag properties still follow the mask.
        /// </summary>
        public Module9063Packages(int[] packages) : this()
        {
            foreach (var item in packages)
            {
                this.activePackages |= item;
            }
        }

        /// <summary>
        /// Counts only the kept pack numbers, unlike NbFunctionalities, which GetPackages also
        /// raises for out-of-range entries.
        /// </summary>
        public int NbFunctionalitiesAvailable
        {
            get { return this.validFunctionalities.Count; }
        }

        /// <summary>
        /// Example: a record with functionality {1, 3, -1, 20} gives NbFunctionalities 3,
        /// validFunctionalities [1, 3] and activePackages 2 | 8 = 10, so ChopperActive and
        /// HomeProductionActive are true. The result has one entry per list item in the same order,
        /// and an empty list gives an empty array.
        /// </summary>
        public static Module9063Packages[] GetPackages(List<BraviBexFunctionality> functionalities)
        {
            int nbModules = functionalities.Count;
            Module9063Packages[] packages = new Module9063Packages[nbModules];

            for (int i = 0; i < nbModules; i++)
            {
                packages[i] = new Module9063Packages();
                packages[i].NbFunctionalities = 0;

                for (int j = 0; j < functionalities[i].functionality.Length; j++)
                {
                    // -1 marks an empty slot, which is neither counted nor kept.
                    if (functionalities[i].functionality[j] != -1)
                    {
                        // Count number of packs
                        packages[i].NbFunctionalities++;

                        // Check if we should add this pack
                        if (ValidFeature(functionalities[i].functionality[j]))
                        {
                            packages[i].validFunctionalities.Add(functionalities[i].functionality[j]);
                            // Pack n sets bit n, and ValidFeature caps n at 16, so the shift stays
                            // within an int. A duplicate pack sets the same bit again and leaves
                            // the mask unchanged.
                            packages[i].activePackages |= 1 << functionalities[i].functionality[j];
                        }
                    }
                }
            }
            return packages;
        }

        public static bool ValidFeature(int no)
        {
            // Security check. But testing here removes tedious check in other module.
            if (no >= 0 && no <= 16)
                return true;
            return false;
        }

        /// <summary>
        /// Checks whether or not a functionality is available in the module
        /// </summary>
        /// <param name="feature"></param>
        /// <returns></returns>
        public bool CheckFeatureInModule(BraviBexGlobal.Features feature)
        {
            // Linear search that compares each kept pack number with the enum's integer value, so
            // it only finds packs added by GetPackages.
            for (int i = 0; i < validFunctionalities.Count; i++)
            {
                if (validFunctionalities[i] == (int) feature)
                {
                    return true;
                }
            }
            return false;
        }

        public bool ChopperActive
        {
            get
            {
                // Math.Pow(2, n) cast to int equals 1 << n, so each flag property reads the bit
                // GetPackages set for pack n: 1 chopper, 2 thyristor, 3 home production, 5 PWM
                // rectifier, 6 PMSM, 7 HVDC, 8 SVC, 10 generator control, 11 StatCom, 12
                // synchroscope, 13 DFIG.
                return (this.activePackages & (int)Math.Pow(2, 1)) != 0;
            }
        }

        public bool HomeProductionActive
        {
            get
            {
                return (this.activePackages & (int)Math.Pow(2, 3)) != 0;
            }
        }

        public bool PmsmActive
        {
            get
            {
                return (this.activePackages & (int)Math.Pow(2, 6)) != 0;
            }
        }

        public bool PWMRectifierActive
        {
            get
            {
                return (this.activePackages & (int)Math.Pow(2, 5)) != 0;
            }
        }

        public bool ThyristorActive
        {
            get
            {
                return (this.activePackages & (int)Math.Pow(2, 2)) != 0;
            }
        }

        public bool SVCActive
        {
            get
            {
                return (this.activePackages & (int)Math.Pow(2, 8)) != 0;
            }
        }

        public bool HvdcActive
        {
            get
            {
                return (this.activePackages & (int)Math.Pow(2, 7)) != 0;
            }
        }

        public bool StatComActive
        {
            get
            {
                return (this.activePackages & (int)Math.Pow(2, 11)) != 0;
            }
        }


        public bool GeneratorCtrlActive
        {
            get
            {
                return (this.activePackages & (int)Math.Pow(2, 10)) != 0;
            }
        }

        public bool SynchroscopeActive
        {
            get
            {
                return (this.activePackages & (int)Math.Pow(2, 12)) != 0;
            }
        }

        public bool DfigActive
        {
            get
            {
                return (this.activePackages & (int)Math.Pow(2, 13)) != 0;
            }
        }

        /// <summary>
        /// Each entry is a boxed BraviBexChopper.FunctionType value. Object equality on boxed enums
        /// matches only the same enum type and value, so a lookup such as Array.IndexOf never
        /// matches an entry from another pack's enum.
        /// </summary>
        public static object[] BasePackChopper = new object[]{
            BraviBexChopper.FunctionType.BoostChopper,
            BraviBexChopper.FunctionType.BuckBoostChopper,
            BraviBexChopper.FunctionType.BuckChopperHigh,
            BraviBexChopper.FunctionType.BuckChopperLow,
            BraviBexChopper.FunctionType.FeedbackBoostChopper,
            BraviBexChopper.FunctionType.FeedbackBuckChopper,
            BraviBexChopper.FunctionType.FourQuadChopper,
            BraviBexChopper.FunctionType.SinglePhase180,
            BraviBexChopper.FunctionType.SinglePhasePWM,
            BraviBexChopper.FunctionType.ThreePhase180,
            BraviBexChopper.FunctionType.ThreePhasePWM,
            BraviBexChopper.FunctionType.ThreePhaseVf,
            BraviBexChopper.FunctionType.InsulatedDCToDCConverter,
            BraviBexChopper.FunctionType.DCMotorDriveWithoutCC,
            BraviBexChopper.FunctionType.DCMotorDrive
        };


        public static object[] HomeProductionPack = new object[]
        {
            BraviBexHomeEnergy.FunctionType.StandAloneInverter,
            BraviBexHomeEnergy.FunctionType.GridTiedInverter,
            BraviBexHomeEnergy.FunctionType.SolarPowerInverterLF,
            BraviBexHomeEnergy.FunctionType.SolarWindPowerInverterHF
        };

        public static object[] PmsmPack = new object[]
        {
            BraviBexPmsm.FunctionType.ThreePhase,
            BraviBexPmsm.FunctionType.BrushlessDCMotor,
            BraviBexPmsm.FunctionType.PmsmController,
            BraviBexPmsm.FunctionType.PmsgController,
            BraviBexPmsm.FunctionType.ThreePhase2kW,
            BraviBexPmsm.FunctionType.BrushlessDCMotor2kW,
            BraviBexPmsm.FunctionType.PmsmController2kW
        };

        public static object[] BasePackPWMRectifier = new object[]{
            BraviBexPwmRectifier.FunctionType.ThreePhasePWMRectifier,
            BraviBexPwmRectifier.FunctionType.PWMWithBuckBoost,
            BraviBexPwmRectifier.FunctionType.TypeThreePhaseGridTiedSolarInverter,
            BraviBexPwmRectifier.FunctionType.TypeThreePhaseBatteryEnergyStorageSystem
        };

        public static object[] BasePackSynchroscope = new object[]
        {
            BraviBexSynchroscope.FunctionType.Synchroscope,
            BraviBexSynchroscope.FunctionType.SynchroCheckRelay,
            BraviBexSynchroscope.FunctionType.PowerMeasurement
        };

        public static object[] BasePackThyristor = new object[]
        {
            BraviBexThyristor.FunctionType.SinglePhaseACPower,
            BraviBexThyristor.FunctionType.SinglePhaseBridge,
            BraviBexThyristor.FunctionType.SinglePhaseRectifier,
            BraviBexThyristor.FunctionType.SinglePhaseSolidStateRelay,
            BraviBexThyristor.FunctionType.ThreePhaseACPower,
            BraviBexThyristor.FunctionType.ThreePhaseBridge,
            BraviBexThyristor.FunctionType.ThreePhaseBridgeFeedback,
            BraviBexThyristor.FunctionType.DirectOnLineStarter,
            BraviBexThyristor.FunctionType.SoftStarter
        };

        public static object[] SVCPack = new object[]
        {
            BraviBexSvc.FunctionType.StaticVarCompensator
        };

        public static object[] HvdcPack = new object[]
        {
            BraviBexHvdc.FunctionType.DualThyristorBridge,
            BraviBexHvdc.FunctionType.OnePoleHVDC,
            BraviBexHvdc.FunctionType.TwelvePulseConverter
        };

        public static object[] StatComPack = new object[]
        {
            BraviBexStatCom.FunctionType.StatCom
        };

        public static object[] GeneratorCtrlPack = new object[]
        {
            BraviBexGeneratorCtrl.FunctionType.DeadBus,
            BraviBexGeneratorCtrl.FunctionType.InfiniteBusBal,
            BraviBexGeneratorCtrl.FunctionType.InfiniteBus,
            BraviBexGeneratorCtrl.FunctionType.GenParalleling,
            BraviBexGeneratorCtrl.FunctionType.Microgrid
        };

        /// <summary>
        /// These function types go with DfigActive, which tests bit 13.
        /// </summary>
        public static object[] DfigPack = new object[]
        {
            BraviBexDfig.FunctionType.VectorControl,
            BraviBexDfig.FunctionType.DfigSingleConverter,
            BraviBexDfig.FunctionType.DfigDualConverter,
        };
    }
}
