// A plain stand-in for the Infragistics WPF controls, for building this program where they can't be
// had. It holds only the types and members that src/ uses; its members only hold what is set on them
// and Close() only hides the dialog: no grid or editing behaviour. On Windows the real Infragistics
// assemblies take its place.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls.Interactions")]
[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls.Grids")]

// The stand-in never raises its events.
#pragma warning disable CS0067

namespace Infragistics.Controls.Interactions
{
    public class XamDialogWindow : ContentControl
    {
        public event EventHandler<WindowStateChangedEventArgs> WindowStateChanged;

        /// <summary>
        /// Hides the dialog; it stays in its container, collapsed.
        /// </summary>
        public void Close()
        {
            Visibility = Visibility.Collapsed;
        }
    }

    public class WindowStateChangedEventArgs : EventArgs
    {
    }
}

namespace Infragistics.Controls.Grids
{
    public class XamGrid : Control
    {
        public IEnumerable ItemsSource { get; set; }

        public bool AutoGenerateColumns { get; set; }

        public EditingSettings EditingSettings { get; set; }

        public Collection<Column> Columns { get; } = new Collection<Column>();

        public event EventHandler<ExitEditingCellEventArgs> CellExitingEditMode;

        public event EventHandler<CellExitedEditingEventArgs> CellExitedEditMode;
    }

    public class ExitEditingCellEventArgs : EventArgs
    {
        public Cell Cell { get; set; }

        /// <summary>
        /// The element that edits the cell.
        /// </summary>
        public FrameworkElement Editor { get; set; }

        public bool Cancel { get; set; }
    }

    public class CellExitedEditingEventArgs : EventArgs
    {
    }

    public class Cell
    {
        public Column Column { get; set; }

        public Row Row { get; set; }

        public object Value { get; set; }

        public bool IsActive { get; set; }

        public bool IsSelected { get; set; }
    }

    public class Column
    {
        public string Key { get; set; }
    }

    public class TextColumn : Column
    {
    }

    /// <summary>
    /// A column whose cells are edited in a DatePicker.
    /// </summary>
    public class DateColumn : Column
    {
    }

    public class EditingSettings
    {
        public EditingType AllowEditing { get; set; }
    }

    public enum EditingType
    {
        None,
        Cell
    }

    public class Row
    {
        /// <summary>
        /// The row's cells by their column's key.
        /// </summary>
        public Dictionary<string, Cell> Cells { get; } = new Dictionary<string, Cell>();
    }
}
