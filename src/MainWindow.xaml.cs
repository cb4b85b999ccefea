/*
 * The main window hosts a usrConfig control and shows that control's Person collection in
 * xamGrid1. The constructor gives the control a reference back to this window, and the control
 * later uses it to add dialogs to container. When an EndDate cell leaves edit mode, the picked
 * date must not be earlier than the row's StartDate. Otherwise the edit is cancelled, and a
 * deferred dispatcher call restores the picker to the stored date and reselects the cell.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Controls.Grids;
using System.Windows.Threading;

namespace XamGridDateColumn
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            usrConfig  ctrl = new usrConfig();
            // This must be set before the control's button is clicked, because the click handler
            // adds the dialog to this window's container.
            ctrl._mainWinObj = this;
            container.Children.Add(ctrl);
            xamGrid1.ItemsSource = ctrl.Col;
        }
        #region notify property changed
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion


        private void xamGrid1_CellExitingEditMode(object sender, Infragistics.Controls.Grids.ExitEditingCellEventArgs e)
        {
            if (e.Cell.Column.Key == "EndDate")
            {
                DateTime? date = (e.Editor as DatePicker).SelectedDate;
                // A direct cast works here because Person.StartDate is a non-nullable DateTime, so
                // no conversion from text is needed.
                DateTime startDate = (DateTime)e.Cell.Row.Cells["StartDate"].Value;
                // A cleared picker gives null, which compares as false and passes. An end of 1
                // January with a start of 2 January is rejected.
                if (date < startDate)
                {
                    e.Cancel = true;
                    // calling this delegate so the SelectedDate and hence Value is 
                    // not set before resetting the cell's value
                    Dispatcher.BeginInvoke(new Action(
                        delegate()
                        {
                            //Reset the date picker's current selected date to value stored in the cell
                            (e.Editor as DatePicker).SelectedDate = (DateTime)e.Cell.Value;
                            (e.Editor as DatePicker).DisplayDate = (DateTime)e.Cell.Value;
                            e.Cell.IsActive = true;
                            e.Cell.IsSelected = true;
                        }
                        ));
                }
            }
        }
    }
}
