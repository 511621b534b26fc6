/*
 * Numbers two analog outputs, AO1 as 0 and AO2 as 1.
 */
namespace OpcUtil.GarmeTec
{
    public enum AoIndex
    {
        AO1 = 0,
        AO2,
    }
}
