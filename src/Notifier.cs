/*
 * Implements property change notification: each named property raises PropertyChanged and then
 * calls OnPropertyChangedForSelf, a hook that does nothing here and lets a subclass react to its
 * own changes.
 */
using System;
using System.ComponentModel;

namespace Siemens.Common.UI
{
    public class Notifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(String prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            OnPropertyChangedForSelf(prop);
        }

        protected virtual void OnPropertyChangedForSelf(String prop)
        {
        }

        protected virtual void OnMultiPropertyChanged(params String[] props)
        {
            // A null or empty list of names raises nothing and calls no hook.
            if (props != null && props.Length > 0)
            {
                foreach(String prop in props)
                {
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs(prop));
                    OnPropertyChangedForSelf(prop);
                }
            }
        }
    }
}
