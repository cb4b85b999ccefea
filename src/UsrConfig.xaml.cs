/*
 * A user control that builds two sets of sample data: an observable Person collection for the main
 * window's grid, and a DataTable of period rows for the date dialog. Its button creates a
 * DateConfig, hands it the table and the collection, and adds it to the main window's container,
 * so _mainWinObj must be assigned first. Person raises PropertyChanged on every property set so
 * that bound grid cells refresh.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace XamGridDateColumn
{
    /// <summary>
    /// Interaction logic for usrConfig.xaml
    /// </summary>
    public partial class usrConfig : UserControl
    {
        ObservableCollection<Person> col;
        /// <summary>
        /// MainWindow binds xamGrid1 to this collection once, so replacing it through the setter
        /// raises no notification and does not rebind the grid.
        /// </summary>
        public ObservableCollection<Person> Col
        {
            get { return col; }
            set { col = value; }
        }

        public usrConfig()
        {
            InitializeComponent();
            Col = new ObservableCollection<Person>();
            Col.Add(new Person{Name="Johny",Age=30,StartDate=DateTime.Now,EndDate=DateTime.Now.AddDays(1)});
            Col.Add(new Person{Name="Jim",Age=40,StartDate=DateTime.Now,EndDate=DateTime.Now.AddDays(1)});
            Col.Add(new Person{Name="Jack",Age=50,StartDate=DateTime.Now,EndDate=DateTime.Now.AddDays(1)});
            // The control is its own data context, so bindings inside it resolve against its
            // properties such as Col.
            this.DataContext = this;
            _dtPersons = new DataTable();
            // Columns added by name alone are string columns, so ages and dates are stored as
            // text, which DateConfig converts back with Convert.ToDateTime.
            _dtPersons.Columns.Add("Name");
            _dtPersons.Columns.Add("Age");
            _dtPersons.Columns.Add("StartofPeriod");
            _dtPersons.Columns.Add("EndofPeriod");
            for (int i = 0; i < 5; i++)
            {
                // This produces rows Name1 to Name5 with ages 10, 20, 30, 40 and 50, each starting
                // now and ending one day later.
                _dtPersons.Rows.Add("Name" + (i + 1), (i + 1) * 10, DateTime.Now, DateTime.Now.AddDays(1));
            }
        }

        public MainWindow _mainWinObj;

        DataTable _dtPersons;

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            DateConfig ctrl = new DateConfig();
            // If the key is not found, TryFindResource returns null and the dialog keeps its
            // default style.
            ctrl.Style = (Style)ctrl.TryFindResource("XamDialogWindowStyle");
            ctrl.AdvDateConfig = _dtPersons;
            ctrl.Person = col;
            // Each click adds a new dialog over the same _dtPersons table, so every open dialog
            // edits the same rows.
            _mainWinObj.container.Children.Add(ctrl);

        }
    }
    public class Person : INotifyPropertyChanged
    {
        private string name;
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            } 
        }
        private int age;
        public int Age
        {
            get { return age; }
            set
            {
                age = value;
                NotifyPropertyChanged("Age");
            }
        }
        DateTime startDate;
        public DateTime StartDate
        {
            get { return startDate; }
            set
            {
                startDate = value;
                NotifyPropertyChanged("StartDate");
            }

        }
        DateTime endDate;
        public DateTime EndDate
        {
            get { return endDate; }
            set
            {
                endDate = value;
                NotifyPropertyChanged("EndDate");
            }
        }
        #region notify property changed
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event is raised on every set, even when the new value equals the old one.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
