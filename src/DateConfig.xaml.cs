/*
 * A dialog window that lists period rows from a DataTable in a grid and stops a row's start of
 * period from being set later than its end. The caller fills AdvDateConfig and Person before
 * showing the dialog. When a StartofPeriod cell leaves edit mode, the picked date is compared with
 * the same row's EndofPeriod. A later start cancels the edit, and a deferred call then resets the
 * picker. Cancel closes the dialog, and Update only shows a message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Controls.Interactions;
using System.Data;
using Infragistics.Controls.Grids;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Threading;

namespace XamGridDateColumn
{
    public partial class DateConfig : XamDialogWindow
    {
        public DateConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Loaded handler reads this field once, so assigning a new table afterwards does not
        /// rebind the grid.
        /// </summary>
        DataTable _dtAdvDateConfig;
        public DataTable AdvDateConfig
        {
            get { return _dtAdvDateConfig; }
            set { _dtAdvDateConfig = value; }
        }
        
        ObservableCollection<Person> _colPerson;
        public ObservableCollection<Person> Person
        {
            get { return _colPerson; }
            set { _colPerson = value; }
        }


        private void XamDialogWindow_WindowStateChanged(object sender, WindowStateChangedEventArgs e)
        {

        }

        private void XamDialogWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid is bound only when the dialog loads, so AdvDateConfig must be set before the
            // dialog is shown.
            AdvDateConfigs.ItemsSource = _dtAdvDateConfig.DefaultView;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Updated!");
        }

        private void AdvDateConfigs_CellExitingEditMode(object sender, Infragistics.Controls.Grids.ExitEditingCellEventArgs e)
        {
            if (e.Cell.Column.Key=="StartofPeriod")
            { 
                DateTime? startDate = (e.Editor as DatePicker).SelectedDate;
                // Convert.ToDateTime accepts a value stored as text as well as a DateTime, and
                // parses text using the current culture.
                DateTime endDate = Convert.ToDateTime(e.Cell.Row.Cells["EndofPeriod"].Value);
                // If no date is picked, startDate is null and the lifted comparison is false, so
                // the edit goes through. For example, a start of 5 March against an end of 4 March
                // is rejected.
                if  (startDate > endDate)
                {
                    // Cancelling keeps the picked date from being committed to the cell.
                    e.Cancel = true;
                    // calling this delegate so the SelectedDate and hence Value is 
                    // not set before resetting the cell's value
                    Dispatcher.BeginInvoke(new Action(
                        delegate()
                        {
                            //Reset the date picker's current selected date to value stored in the cell
                            (e.Editor as DatePicker).SelectedDate = Convert.ToDateTime(e.Cell.Value);
                            (e.Editor as DatePicker).DisplayDate = Convert.ToDateTime(e.Cell.Value);
                            // Reactivating and selecting the cell puts the user back on the
                            // rejected cell.
                            e.Cell.IsActive = true;
                            e.Cell.IsSelected = true;
                        }
                        ));
                }

            }
        }

        private void AdvDateConfigs_CellExitedEditMode(object sender, CellExitedEditingEventArgs e)
        {

        }
    }
}
