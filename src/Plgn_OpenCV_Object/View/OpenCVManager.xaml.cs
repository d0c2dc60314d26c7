/*
 * Code-behind for a window that creates its own view model. Selecting a list item rebuilds a
 * parameters panel from that item's settings and stores the filled field dictionary as the view
 * model's Result. Double-clicking either path box runs the matching file-choosing command.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using Plgn_OpenCV_Object.ViewModels;
using SettingsEditor.Work;

namespace Plgn_OpenCV_Object.View
{
    /// <summary>
    /// Interaction logic for OpenCvManager.xaml
    /// </summary>
    public partial class OpenCvManager
    {
        public OpenCvManager()
        {
            InitializeComponent();
            DataContext = new OpenCvManagerViewModel();
        }

        private void Selector_OnSelected(object sender, SelectionChangedEventArgs e)
        {
            if ( !(DataContext is OpenCvManagerViewModel viewModel) ) return;
            // An empty AddedItems means the selection was only cleared, so the panel and Result
            // keep their previous state.
            if ( e.AddedItems.Count == 0 ) return;
            // Only the first added item is used, and an item of another type throws here.
            var commandName = ( (OpenCV.ViewModels.NameDisplayName)e.AddedItems[0] ).Name;
            var settingsItems = viewModel.GetSettingItems(commandName);
            var dictionaryFields = new Dictionary<string , object>();
            TemplateBuild.FillPanel(parametersTemplate , settingsItems , false , dictionaryFields , out _);
            viewModel.Result = dictionaryFields;
        }

        private void SourcePathTextBox_OnMouseDoubleClick(object sender , MouseButtonEventArgs e)
        {
            if ( !(DataContext is OpenCvManagerViewModel viewModel) ) return;
            viewModel.ChooseFileSourceCommand.Execute();
            // Marking the event handled stops it from bubbling to parent elements.
            e.Handled = true;
        }

        private void DestinationPathTextBox_OnMouseDoubleClick(object sender , MouseButtonEventArgs e)
        {
            if ( !(DataContext is OpenCvManagerViewModel viewModel) ) return;
            viewModel.ChooseFileDestinationCommand.Execute();
            e.Handled = true;
        }
    }
}
