/*
 * Input modes of the TextBox. String, Integer, OnlyNumber, Double and OnlyHalf are the ones
 * TextBox filters; the later names are set by designers and take their input unfiltered.
 */
namespace DALRETIX.InvoiceMgr.Controls
{
    /// <summary>
    /// TextBox 输入模式
    /// </summary>
    public enum InputMode
    {
        String,
        Integer,
        OnlyNumber,
        Double,
        OnlyHalf,
        Numeric,
        Number,
        NumericOnly,
        Decimal,
        Zero,
        Digit
    }
}
