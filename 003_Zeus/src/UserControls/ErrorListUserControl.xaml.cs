/*
 * Shows the error panel and its contents in response to application events. The constructor
 * subscribes to two events on App.EventAggegator. An ErrorList publish makes the accordion
 * visible, whatever payload it carries. A FillErrorList publish binds its ErrorItem list to the
 * errors list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Zeus.Events;
using System.Collections.Generic;
using Zeus.CompilationService;
using Zeus.Classes.Events;

namespace Zeus.UserControls
{
    public partial class ErrorListUserControl : UserControl
    {
        public ErrorListUserControl()
        {
            InitializeComponent();
            App.EventAggegator.GetEvent<ErrorList>().Subscribe(ChangeState);
            App.EventAggegator.GetEvent<FillErrorList>().Subscribe(FillList);
        }

        public void FillList(List<ErrorItem> List) 
        {
            // The received list itself becomes the source, replacing any earlier one rather than
            // adding to it.
            errors.ItemsSource = List;
        }

        #region (Methode) public void ChangeState(object o) 
        public void ChangeState(object o) 
        {
            this.ErrorListAccordion.Visibility = Visibility.Visible;
        }

        #endregion
    }
}
