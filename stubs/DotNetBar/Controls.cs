// Stand-in for the DevComponents DotNetBar library: labels, buttons, panels, splitter and form built on the WinForms controls.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class LabelX : Label
    {
        public BoxStyle BackgroundStyle { get; } = new BoxStyle();
        /// <summary>
        /// Stored only: the text is neither aligned nor wrapped by these, unlike DotNetBar's
        /// LabelX, which lays out its text with them.
        /// </summary>
        public StringAlignment TextAlignment { get; set; }
        public bool WordWrap { get; set; }
    }

    public class ButtonX : System.Windows.Forms.Button
    {
        public eButtonColor ColorTable { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public RoundRectangleShapeDescriptor Shape { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public string Tooltip { get; set; }
    }

    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public PanelStyle Style { get; } = new PanelStyle();
    }

    public class ExpandablePanel : PanelEx
    {
        public PanelStyle TitleStyle { get; } = new PanelStyle();
        public string TitleText { get; set; }
        public bool ExpandButtonVisible { get; set; }
    }

    public class ExpandableSplitter : Splitter
    {
        public eSplitterStyle Style { get; set; }
        public bool Expandable { get; set; }
        public bool ExpandActionClick { get; set; }
        public Color BackColor2 { get; set; }
        public Color ExpandFillColor { get; set; }
        public Color ExpandLineColor { get; set; }
        public Color GripDarkColor { get; set; }
        public Color GripLightColor { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public Color HotExpandFillColor { get; set; }
        public Color HotExpandLineColor { get; set; }
        public Color HotGripDarkColor { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }

    /// <summary>
    /// A plain Form, without the Office 2007 styled frame that DotNetBar's Office2007Form draws.
    /// </summary>
    public class Office2007Form : Form
    {
    }
}
