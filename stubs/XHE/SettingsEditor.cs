// Stand-in for the automation host's settings editor (not to be had): a list of settings items and
// a panel of plain WPF controls that edit them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;

namespace SettingsEditor.Work
{
    public enum SettingsControl { Text, ComboBox, CheckBox, BetterNumericText }

    public class SettingsOptionItem
    {
        public string Text { get; set; }

        public bool IsDefault { get; set; }
    }

    public class SettingsOptions
    {
        public object DefaultValue { get; set; }

        public List<SettingsOptionItem> ItemsSource { get; } = new List<SettingsOptionItem>();
    }

    public class SettingsItem
    {
        public int Id { get; set; }

        public bool IsRequired { get; set; }

        public string PlaceHolder { get; set; }

        public string PropertyName { get; set; }

        public SettingsOptions SettingsOptions { get; set; }

        public SettingsControl SettingsControl { get; set; }
    }

    public static class TemplateBuild
    {
        /// <summary>
        /// Puts one labelled control per item into the panel (after its children when append,
        /// else in their place), each starting at the item's default, and keeps
        /// fields[PropertyName] equal to the control's current value as text.
        /// </summary>
        public static void FillPanel(Panel panel, List<SettingsItem> items, bool append, Dictionary<string, object> fields, out List<Control> controls)
        {
            if (!append) panel.Children.Clear();
            controls = new List<Control>();
            foreach (var item in items)
            {
                string name = item.PropertyName;
                string value = Convert.ToString(item.SettingsOptions.DefaultValue, CultureInfo.InvariantCulture);
                Control control;
                switch (item.SettingsControl)
                {
                    case SettingsControl.ComboBox:
                        var comboBox = new ComboBox { ItemsSource = item.SettingsOptions.ItemsSource.Select(x => x.Text).ToList() };
                        comboBox.SelectedItem = value = item.SettingsOptions.ItemsSource.First(x => x.IsDefault).Text;
                        comboBox.SelectionChanged += (s, e) => fields[name] = comboBox.SelectedItem;
                        control = comboBox;
                        break;
                    case SettingsControl.CheckBox:
                        var checkBox = new CheckBox { IsChecked = value == bool.TrueString };
                        checkBox.Click += (s, e) => fields[name] = (checkBox.IsChecked == true).ToString();
                        control = checkBox;
                        break;
                    default:
                        var textBox = new TextBox { Text = value };
                        textBox.TextChanged += (s, e) => fields[name] = textBox.Text;
                        control = textBox;
                        break;
                }
                fields[name] = value;
                panel.Children.Add(new Label { Content = (item.IsRequired ? "* " : "") + (item.PlaceHolder ?? name) });
                panel.Children.Add(control);
                controls.Add(control);
            }
        }
    }
}
