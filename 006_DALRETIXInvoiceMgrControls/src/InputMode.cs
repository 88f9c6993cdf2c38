/*
 * Input modes of the TextBox: String, Integer, OnlyNumber, Double and OnlyHalf are the ones
 * TextBox filters. The later names, set by designers, stand for the mode of the same meaning.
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
        Numeric = Double,       //金额
        Number = OnlyNumber,    //数字
        NumericOnly = Double,
        Decimal = Double,
        Zero = String,
        Digit = OnlyNumber
    }
}
