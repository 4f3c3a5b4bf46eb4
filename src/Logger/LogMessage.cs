/*
 * One log entry holding its type, source function name, message and time, each setter raising
 * PropertyChanged so a bound list shows edits; ToString joins the four with a vertical bar between
 * them.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using SiteLayoutVisualizer.Annotations;
using SiteLayoutVisualizer.ViewModel;

namespace SiteLayoutVisualizer.Logger
{
    public class LogMessage : INotifyPropertyChanged
    {

        private LogType _type;
        private string _functionName;
        private string _message;
        private DateTime _dateTime;


        /// <summary>
        /// Raises PropertyChanged with the caller's property name filled in by CallerMemberName.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }



        public LogType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                OnPropertyChanged();
            }

        }

        public string FunctionName
        {
            get { return _functionName; }
            set
            {
                _functionName = value;
                OnPropertyChanged();
            }
        }

        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Logger.Log fills this with DateTime.Now, the local time.
        /// </summary>
        public DateTime Time
        {
            get { return _dateTime; }
            set
            {
                _dateTime = value;
                OnPropertyChanged();
            }
        }

        public override string ToString()
        {
            // The time is formatted with the invariant culture, month/day/year with 24-hour time,
            // so the text does not depend on the machine's regional settings.
            return Type+" | "+FunctionName+ " | " +Message+ " | "+Time.ToString(CultureInfo.InvariantCulture);
        }

        

        public event PropertyChangedEventHandler PropertyChanged;
}
}
