/*
 * Shows the toolbox accordion each time the ToolBox event is published on the application's event
 * aggregator.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Zeus.UserControls
{
    public partial class ToolBoxUserControl : UserControl
    {
        public ToolBoxUserControl()
        {
            InitializeComponent();
            // The subscription is made in the constructor, so each instance reacts from creation
            // on.
            App.EventAggegator.GetEvent<Zeus.Events.ToolBox>().Subscribe(ChangeToolBoxState);
            
        }
        public void ChangeVisibility()
        {
            this.ToolBoxAccordion.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// The argument is not read; each publish only makes the accordion visible, and nothing
        /// here hides it again.
        /// </summary>
        public void ChangeToolBoxState(object o)
        {
            this.ToolBoxAccordion.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
