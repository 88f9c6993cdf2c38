// Stand-in for the DevComponents DotNetBar library: the enums the project's designers assign (only the values used).
namespace DevComponents.DotNetBar
{
    public enum eStyleBorderType { None, Solid }
    public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, PanelText, DockSiteBackColor, BarDockedBorder, BarBackground, BarBackground2, ItemText, ItemBorder }
    public enum eImagePosition { Top }
    public enum eButtonStyle { ImageAndText }
    public enum eDotNetBarStyle { Office2007, OfficeXP }
    public enum eBorderType { SingleLine, DashLine }
    public enum eStyleTextAlignment { Near, Center }
    public enum eCornerType { Rounded }
    public enum eBorderSide { None, Top, Bottom }
    public enum eButtonColor { Orange, OrangeWithBackground, BlueWithBackground }
    public enum eHotTrackingStyle { Color, Image }
    public enum eOrientation { Horizontal, Vertical }
    public enum eSplitterStyle { Office2007 }
}

namespace DevComponents.Editors
{
    // Custom has the value of DateTimePickerFormat.Custom, so the two convert directly.
    public enum eDateTimePickerFormat { Custom = 8 }
}
