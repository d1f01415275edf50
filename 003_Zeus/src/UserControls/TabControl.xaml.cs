/*
 * Hosts the editor tabs: the tab control is bound to an observable collection of MyViewModel
 * items, so adding or removing an item adds or removes a tab. Tabs arrive through the event
 * aggregator, where a published View becomes a tab whose editor depends on its document type, a
 * solution close clears all tabs, and a physics event adds a sample page. A close button inside
 * any tab removes that tab's item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Zeus.Events;
using Zeus.Classes.Views;
using Zeus.Classes.Engines.Scripting_Engine;
using Zeus.Classes.Documents;
using Zeus.Classes.Engines.Image_Engine;
using Zeus.Classes.Engines.Sound_Engine;
using Zeus.Classes.Engines.Video_Engine;
using Studio;
using Zeus.Classes.Engines;

namespace Zeus.UserControls
{
    public partial class TabContral : UserControl
    {
        public TabContral()
        {
            InitializeComponent();
            tabControl.ItemsSource = myViewModelCollection;
            // One handler on the tab control catches the click routed up from every tab's close
            // button, so no per-tab wiring is needed.
            tabControl.AddHandler(EventHelper.ClickEvent, new RoutedEventHandler(OnCloseClicked));
            
            App.EventAggegator.GetEvent<AddNewTab>().Subscribe(AddNewTab);
            App.EventAggegator.GetEvent<Classes.Events.CloseSolution>().Subscribe(CloseAll);
            App.EventAggegator.GetEvent<Classes.Events.PhysicsTab>().Subscribe(AddPhysicsTab);
        }

        private ObservableCollection<MyViewModel> myViewModelCollection = new ObservableCollection<MyViewModel>();

        public void OnCloseClicked(object sender, RoutedEventArgs e)
        {
            RadRoutedEventArgs args = e as RadRoutedEventArgs;
            Button element = (args.Source as Button);
            // The button's DataContext is taken as the tab's view model; if it is anything else
            // the cast gives null and no tab is removed.
            MyViewModel viewModel = element.DataContext as MyViewModel;

            if (viewModel != null)
            {
                myViewModelCollection.Remove(viewModel);
                
            }
        }

        private void AddPhysicsTab(object o)
        {
            // This tab has no document behind it, so its View is left null.
            myViewModelCollection.Add(new MyViewModel() { Title = "Physics Sample", View=null, Content = new FarseerGames.SimpleSamplesSilverlight.Page() });
        }


        private void AddNewTab(View view)
        {
                Document d = view.CDocument;
                // Class and Text documents both open in the scripting editor, Scene gets a
                // SceneControl that is not given the document, and a type with no case adds no
                // tab. Each tab is titled with the file name.
                switch (d.DocType)
                {
                    case ProjectItem_Types.Class:
                        myViewModelCollection.Add(new MyViewModel() { Title = d.FileName, View=view, Content = new ScriptingEngineUserControl(d) });
                        break;
                    case ProjectItem_Types.Image:
                        myViewModelCollection.Add(new MyViewModel() { Title = d.FileName, View=view, Content = new EditorImage(d) });
                        break;
                    case ProjectItem_Types.Sound:
                        myViewModelCollection.Add(new MyViewModel() { Title = d.FileName, View=view, Content = new EditorSound(d) });
                        break;
                    case ProjectItem_Types.Video:
                        myViewModelCollection.Add(new MyViewModel() { Title = d.FileName, View=view, Content = new EditorVideo(d) });
                        break;
                    case ProjectItem_Types.Scene:
                        myViewModelCollection.Add(new MyViewModel() { Title = d.FileName, View=view, Content = new SceneControl() });
                        break;
                    case ProjectItem_Types.Text:
                        myViewModelCollection.Add(new MyViewModel() { Title = d.FileName, View=view, Content = new ScriptingEngineUserControl(d) });
                        break;
                }
        }

        private void CloseAll(object obj)
        {
            myViewModelCollection.Clear();
        }
        

    }
}
