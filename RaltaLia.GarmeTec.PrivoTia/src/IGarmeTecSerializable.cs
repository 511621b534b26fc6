/*
 * Declares the settings an implementer must expose on top of IEmsSerializable. These are eight int
 * Range values, eight numbered AI channels (each with a type, an imperial type and a float Max and
 * Min), an encoder value, Units and two nested settings objects.
 */
namespace RaltaLia.GarmeTec.PrivoTia {
    using RaltaLia.Instruments;

    public interface IGarmeTecSerializable : IEmsSerializable {
        /// <summary>
        /// RangeE1 to RangeE4 and RangeI1 to RangeI4 are plain ints; the contract places no bound
        /// on them.
        /// </summary>
        int RangeE1 { get; set; }

        int RangeE2 { get; set; }

        int RangeE3 { get; set; }

        int RangeE4 { get; set; }

        int RangeI1 { get; set; }

        int RangeI2 { get; set; }

        int RangeI3 { get; set; }

        int RangeI4 { get; set; }

        /// <summary>
        /// Every AI channel carries two int type fields, one plain and one Imperial, so an
        /// implementer keeps both per channel.
        /// </summary>
        int AI1Type { get; set; }

        int AI1TypeImperial { get; set; }

        float AI1Max { get; set; }

        float AI1Min { get; set; }

        int AI2Type { get; set; }

        int AI2TypeImperial { get; set; }

        float AI2Max { get; set; }

        float AI2Min { get; set; }

        int AI3Type { get; set; }

        int AI3TypeImperial { get; set; }

        float AI3Max { get; set; }

        float AI3Min { get; set; }

        int AI4Type { get; set; }

        int AI4TypeImperial { get; set; }

        float AI4Max { get; set; }

        float AI4Min { get; set; }

        /// <summary>
        /// AI5 lists its Imperial type first; member order does not change the contract.
        /// </summary>
        int AI5TypeImperial { get; set; }

        int AI5Type { get; set; }

        float AI5Max { get; set; }

        float AI5Min { get; set; }

        int AI6Type { get; set; }

        int AI6TypeImperial { get; set; }

        float AI6Max { get; set; }

        float AI6Min { get; set; }

        int AI7Type { get; set; }

        int AI7TypeImperial { get; set; }

        float AI7Max { get; set; }

        float AI7Min { get; set; }

        int AI8Type { get; set; }

        int AI8TypeImperial { get; set; }

        float AI8Max { get; set; }

        float AI8Min { get; set; }

        // digitial inputs 
        int DIEncoderValue { get; set; }

        /// <summary>
        /// Units is an int rather than an enum, so the contract itself accepts any value.
        /// </summary>
        int Units { get; set; }

        /// <summary>
        /// Both nested settings have setters, so callers can replace each object as a whole.
        /// </summary>
        LVPhasorEmsSerializable Phasor { get; set; }

        LV8960CtrlSerializable LV8960Ctrl { get; set; }
    }
}
