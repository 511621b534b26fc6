/*
 * Formats an int as at least two upper-case hex digits, and its high and low nibbles as four-digit
 * binary strings.
 */
namespace RaltaLia
{
  using System;
  /// <summary>
  /// Summary description for LVHexBinDisplay.
  /// </summary>
  public class LVHexBinDisplay
  {
    private int dataValue;

    public LVHexBinDisplay(int data)
    {
      dataValue = data;
    }

    public string GetHexValue()
    {
      return string.Format("{0:X2}",dataValue);
    }

    public string GetHighBin()
    {
      // The binary text is reparsed as decimal so that 0000 pads it. For example, 171 gives 1010
      // and 5 gives a low nibble of 0101.
      int highNibble =  Convert.ToInt32(Convert.ToString(dataValue / 16, 2), 10);
      return string.Format("{0:0000}",highNibble);
    }

    public string GetLowBin()
    {
      int lowNibble = Convert.ToInt32(Convert.ToString(dataValue - (dataValue/16) * 16, 2), 10);
      return string.Format("{0:0000}",lowNibble);
    }
  }
}
