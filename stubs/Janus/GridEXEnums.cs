// Stands in for the Janus Systems GridEX control library (Janus.Windows.GridEX): the enums, delegates and
// event arguments the project uses. This is our own code, not the vendor's.
using System;

namespace Janus.Windows.GridEX
{
    public enum InheritableBoolean { Default, True, False }

    public enum TextAlignment { Empty, Near, Center, Far }

    public enum Appearance { Flat, Opaque, Raised }

    public enum FilterRowButtonStyle { ConditionOperatorDropDown, EqualOperator, ConditionOperatorButton, EditControl }

    public enum FilterRowUpdateMode { WhenValueChanges, WhileTyping, WhenTextChanges }

    public enum GroupMode { Collapsed, Disabled }

    public enum SelectionMode { SingleSelection, MultipleSelection, One }

    /// <summary>Automatic shows a filter row under the column headers.</summary>
    public enum FilterMode { None, Automatic }

    public enum TotalRowPosition { BottomFixed }

    public enum GridLineStyle { Solid, Dotted }

    [Flags]
    public enum ThemedArea
    {
        None = 0,
        ScrollBars = 1,
        EditControls = 2,
        Headers = 4,
        GroupByBox = 8,
        TreeGliphs = 16,
        ControlBorder = 32,
        Cards = 64,
        CheckBoxes = 128,
        FilterBar = 256,
        MoreButton = 512,
        ToolTip = 1024,
        CardHeader = 2048,
        GroupRows = 4096,
        FilterRow = 8192,
        RowIndicators = 16384,
        ColumnFilterBar = 32768,
        AddNewRecord = 65536,
        Gridlines = 131072,
        All = 262143
    }

    public enum GroupRowVisualStyle { Outlook2003, Office2007, VisualStyle, UseGroupRowSelectorStyle, UseRowStyle }

    public enum AggregateFunction { None, Sum, Count }

    public enum ColumnType { Text, CheckBox, Button, LinkLabel, Image, Link }

    public enum EditType { NoEdit, CheckBox, TextBox }

    public enum BackgroundGradientMode { Horizontal, Vertical, ForwardDiagonal }

    public enum GroupTotals { Always, VisibleGroup, Automatic }

    public enum Office2007ColorScheme { Blue, Silver }

    public enum VisualStyle { Office2007 }

    public enum RowType { Record, FilterRow, TotalRow }

    public enum ButtonAppearance { Regular }

    public enum ColumnAutoSizeMode { None }

    /// <summary>NoPrint leaves the column out of a printed grid.</summary>
    public enum ColumnPrintMode { DisplayContent, NoPrint }

    public enum ImageVerticalAlignment { Center }

    public enum RowCheckState { Unchecked, Checked }

    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);

    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);

    /// <summary>Carries the row being formatted (FormattingRow).</summary>
    public class RowLoadEventArgs : EventArgs
    {
        public RowLoadEventArgs(GridEXRow row)
        {
            Row = row;
        }

        public GridEXRow Row { get; private set; }
    }

    /// <summary>Carries the column whose cell was clicked (LinkClicked). The clicked row is the grid's CurrentRow.</summary>
    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column)
        {
            Column = column;
        }

        public GridEXColumn Column { get; private set; }
    }
}

namespace Janus.Data
{
    // The project names this namespace in using directives only; nothing of it is used.
    internal static class NamespaceMarker { }
}

namespace Janus.Windows.Common
{
    // The project names this namespace in using directives only; nothing of it is used.
    internal static class NamespaceMarker { }
}

namespace Janus.Windows.GridEX.EditControls
{
    // The project names this namespace in using directives only; nothing of it is used.
    internal static class NamespaceMarker { }
}
