/*
 * Properties panel whose accordion becomes visible either when ChangeVisibility is called directly
 * or when the property event is published through App.EventAggegator.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Zeus.Classes.Events;

namespace Zeus.UserControls
{
    public partial class PropertiesUserControl : UserControl
    {

        public PropertiesUserControl()
        {
            InitializeComponent();
            // Subscribed once per instance in the constructor; the handler ignores its payload.
            App.EventAggegator.GetEvent<Classes.Events.property>().Subscribe(ChangePropertyState);
        }

        public void ChangeVisibility()
        {
            this.PropertiesAccordion.Visibility = Visibility.Visible;
        }

        public void ChangePropertyState(object o)
        {
            this.PropertiesAccordion.Visibility = Visibility.Visible;
        }
    }
}
