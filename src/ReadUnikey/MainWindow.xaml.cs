/*
 * Shows values read from a lock in a WPF window. MainWindow binds its single clsMLockInfo instance
 * as DataContext, so each setter's PropertyChanged notification refreshes bindings against it. A
 * Read click clears that instance, calls ClsLock.Prg, then either copies HID, UpdateTag, CodeSer
 * and StrVersion across or joins the returned messages into Error, which in turn sets HasError.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ComponentModel;
using DataBaseControlers;
using Utilities;
namespace ReadUnikey
{
    public class clsMLockInfo : INotifyPropertyChanged
    {

        #region Properties
        private uint _HID = 0;
        public uint HID
        {
            set
            {
                // Notifies only on a real change, so assigning the same value again causes no
                // binding refresh; the other setters follow the same pattern.
                if (_HID != value)
                {
                    _HID = value;
                    this.SendPropertyChanged("HID");
                }
            }
            get { return _HID; }
        }



        private uint _UpdateTag = 0;
        public uint UpdateTag
        {
            set
            {
                if (_UpdateTag != value)
                {
                    _UpdateTag = value;
                    this.SendPropertyChanged("UpdateTag");
                }
            }
            get { return _UpdateTag; }
        }

        private string _CodeSer = string.Empty;
        public string CodeSer
        {
            set
            {
                if (_CodeSer != value)
                {
                    _CodeSer = value;
                    this.SendPropertyChanged("CodeSer");
                }
            }
            get { return _CodeSer; }
        }

        private string _StrVersion = string.Empty;
        public string StrVersion
        {
            set
            {
                if (_StrVersion != value)
                {
                    _StrVersion = value;
                    this.SendPropertyChanged("StrVersion");
                }
            }
            get { return _StrVersion; }
        }

        private string _Error = string.Empty;
        public string Error
        {
            set
            {
                if (_Error != value)
                {
                    _Error = value;
                    this.SendPropertyChanged("Error");
                    // Error drives HasError: null or empty text gives Hidden, which keeps layout
                    // space reserved, and any text gives Visible. This is the only place HasError
                    // is assigned.
                    this.HasError = (string.IsNullOrEmpty(this.Error) ? Visibility.Hidden : Visibility.Visible);
                }
            }
            get { return _Error; }
        }

        private Visibility _HasError = Visibility.Hidden;
        public Visibility HasError
        {
            set
            {
                if (_HasError != value)
                {
                    _HasError = value;
                    this.SendPropertyChanged("HasError");
                }
            }
            get { return _HasError; }
        }
        #endregion
        #region Inotify
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Checks for subscribers first because invoking an event with none attached would throw
        /// NullReferenceException.
        /// </summary>
        private void SendPropertyChanged(string info)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
        #endregion
        /// <summary>
        /// Because Error goes through its setter, clearing it also sets HasError back to Hidden, so
        /// an earlier message does not linger beside the next read's result.
        /// </summary>
        internal void SetDefult()
        {
            this.HID = 0;
            this.UpdateTag = 0;
            this.CodeSer = string.Empty;
            this.StrVersion = string.Empty;
            this.Error = string.Empty;

        }
    }
    public partial class MainWindow : Window
    {

        clsMLockInfo objMLockInfo = new clsMLockInfo();

        public MainWindow()
        {
            InitializeComponent();
            // All later assignments go to this same instance; replacing objMLockInfo without
            // resetting DataContext would leave bindings on the old object.
            this.DataContext = this.objMLockInfo;
            
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnRead_Click(object sender, RoutedEventArgs e)
        {
            ClsLock objLock = new ClsLock();
            clsLockValues ogjLockValues = new clsLockValues();
            clsLockValues.EnVsions enVersion = Utilities.clsLockValues.EnVsions.non;
            this.objMLockInfo.SetDefult();
            List<string> lEror;
            // The clsLockValues created above is replaced by the out argument. On failure the
            // messages are joined with two spaces, e.g. {"a","b"} becomes "a  b".
            if (objLock.Prg(out ogjLockValues, enVersion, out lEror))
            {
                this.objMLockInfo.HID = ogjLockValues.HID;
                this.objMLockInfo.UpdateTag = ogjLockValues.UpdateTag;
                this.objMLockInfo.CodeSer = ogjLockValues.CodeSer;
                this.objMLockInfo.StrVersion = ogjLockValues.StrVersion;
            }
            else
                objMLockInfo.Error = string.Join("  ", lEror);
        }
    }
}
