/*
 * View model for trying out image operations: each public static method of Plgn_OpenCV becomes a
 * selectable command, and GetSettingItems turns that method's parameters into settings-editor
 * items. Run calls the selected method by reflection with values read from Result, then shows the
 * file written to its "outpath" parameter. Undo history uses two stacks: loading or running pushes
 * the current image onto the back stack and clears the forward stack, and Back and Forward move
 * images between the two. The path change handlers only update items from the latest
 * GetSettingItems call, so they do nothing before it runs.
 */
using Plgn_OpenCV_Object.Extensions;
using Plgn_OpenCV_Object.Work;
using SettingsEditor.Work;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using XHEPluginsCommon;
using Microsoft.Win32;
using System.Runtime.Versioning;
using DevExpress.Mvvm.CodeGenerators.Prism;
using OpenCV.ViewModels;
using OpenCV.Properties;
using XHE.Plugin.Tools;

namespace Plgn_OpenCV_Object.ViewModels
{
	[GenerateViewModel]
	public sealed partial class OpenCvManagerViewModel : INotifyPropertyChanged
	{
		public OpenCvManagerViewModel()
		{
			// Display names are looked up as "ActivityDisplayName_" plus the title-cased method
			// name, so a method "gray_scale" uses the key "ActivityDisplayName_GrayScale".
			Commands = typeof(Plgn_OpenCV).GetMethods(BindingFlags.Static | BindingFlags.Public).Select(x =>
			{
				return new NameDisplayName(x.Name, Resources.ResourceManager.GetString("ActivityDisplayName_" + TransformToTitleCase(x.Name)));
			}).ToArray();
			// Null when Plgn_OpenCV has no public static methods.
			SelectCommand = Commands.FirstOrDefault();
		}

		[GenerateProperty]
		private ImageSource image;

		[GenerateProperty]
		private string sourceImagePath = "";

		[GenerateProperty]
		private string destinationImagePath = "";

		[GenerateProperty]
		private NameDisplayName selectCommand;

		[GenerateProperty]
		private NameDisplayName[] commands = Array.Empty<NameDisplayName>();

		/// <summary>
		/// Parameter values keyed by parameter name. Run reads an entry for every parameter of the
		/// selected method, and the path handlers write the "inpath" and "outpath" entries.
		/// </summary>
		public Dictionary<string,object> Result { get; set; }

		/// <summary>
		/// Null until GetSettingItems first runs.
		/// </summary>
		private List<SettingsItem> _lastSettingItems = null;

		/// <summary>
		/// Images that can be returned to with Back, most recent on top.
		/// </summary>
		private readonly Stack<ImageSource> _backs = new Stack<ImageSource>();
		private readonly Stack<ImageSource> _forwards = new Stack<ImageSource>();

		[GenerateCommand]
		private void Back()
		{
			if (!_backs.Any()) return;

			// A null current image is not pushed, so neither stack ever gets a null entry from
			// here.
			if (Image is not null)
			{
				_forwards.Push(Image);
			}

			Image = _backs.Pop();
		}

		[GenerateCommand]
		private void Forward()
		{
			if (!_forwards.Any()) return;

			if (Image is not null)
			{
				_backs.Push(Image);
			}

			Image = _forwards.Pop();
		}

		[GenerateCommand]
		private void LoadImage()
		{
			if (string.IsNullOrEmpty(SourceImagePath) || !File.Exists(SourceImagePath))
			{
				return;
			}
			// A new image makes the redo history meaningless, so it is dropped before the current
			// image is pushed for undo.
			_forwards.Clear();

			if (Image != null)
			{
				_backs.Push(Image);
			}
			// The System.Drawing image is disposed when the method exits, after its conversion.
			using var loaded = System.Drawing.Image.FromFile(SourceImagePath);
			Image = loaded.ToImageSource();
		}

		[GenerateCommand]
		private void SaveAsImage()
		{
			if (Image is null) return;

			string path = "";
			// The file need not exist, so a new file name can be picked. Nothing is written if the
			// dialog is cancelled.
			if (!ChooseFile(ref path, false))
			{
				return;
			}

			using var stream = File.Create(path);
			var encoder = new PngBitmapEncoder();
			// Always written as PNG, whatever extension the chosen path has.
			encoder.Frames.Add(BitmapFrame.Create((BitmapSource)Image));
			encoder.Save(stream);
		}

		[GenerateCommand]
		private void ChooseFileSource()
		{
			ChooseFile(ref sourceImagePath);
			// The field is passed by ref, which bypasses the generated setter, so the change
			// notification and the change handler have to be called here.
			RaisePropertyChanged(new PropertyChangedEventArgs("SourceImagePath"));
			OnSourceImagePathChanged();
		}

		[GenerateCommand]
		private void ChooseFileDestination()
		{
			ChooseFile(ref destinationImagePath, false);
			// Passing the field by ref skips the generated setter, so the notification and handler
			// are called by hand.
			RaisePropertyChanged(new PropertyChangedEventArgs("DestinationImagePath"));
			OnDestinationImagePathChanged();
		}

		[GenerateCommand]
		private void Run()
		{
			if (SelectCommand is null)
			{
				return;
			}
			_forwards.Clear();

			if (Image != null)
			{
				_backs.Push(Image);
			}

			var method = typeof(Plgn_OpenCV).GetMethod(SelectCommand.Name, BindingFlags.Static | BindingFlags.Public)!;

			(ParameterInfo parameterInfo, object invokeValue)[] parameterInfos = method.GetParameters().Select(parameterInfo =>
			{
				// Each value is read from Result by parameter name and converted from its string
				// form to the parameter's type. A name missing from Result makes the dictionary
				// indexer throw.
				return (parameterInfo,
				StringObjectConverter.convert_from_string(Result[parameterInfo.Name].ToString(), parameterInfo.ParameterType, true)!);
			}).ToArray();

			method.Invoke(null, parameterInfos.Select(x => x.invokeValue).ToArray());

			// First throws if the method has no parameter named "outpath". If the output file does
			// not exist, the previous image stays shown although it was already pushed onto the
			// back stack.
			var outPath = parameterInfos.First(x => x.parameterInfo.Name == "outpath").invokeValue.ToString();
			if (File.Exists(outPath))
			{
				using var loaded = System.Drawing.Image.FromFile(outPath);
				Image = loaded.ToImageSource();
			}
		}

		private void OnSourceImagePathChanged()
		{
			if (SelectCommand is null || _lastSettingItems is null) return;

			// The item's default and the Result entry are both updated so the editor and the next
			// Run agree.
			foreach (var item in _lastSettingItems.Where(x => x.PropertyName == "inpath"))
			{
				item.SettingsOptions.DefaultValue = SourceImagePath;
				Result[item.PropertyName] = SourceImagePath;
			}
		}

		private void OnDestinationImagePathChanged()
		{
			if (SelectCommand is null || _lastSettingItems is null) return;

			foreach (var item in _lastSettingItems.Where(x => x.PropertyName == "outpath"))
			{
				item.SettingsOptions.DefaultValue = DestinationImagePath;
				Result[item.PropertyName] = DestinationImagePath;
			}
		}

		/// <summary>
		/// Sets path and returns true only when the dialog is confirmed and the file exists or
		/// existence is not required. Otherwise path is left as it was.
		/// </summary>
		private bool ChooseFile(ref string path, bool ensureExists = true)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog()
			{
				CheckFileExists = ensureExists,
				CheckPathExists = ensureExists,
			};

			string selectedPath = "";

			if (FileTools.SelectFile(openFileDialog, "", ref selectedPath))
			{
				if (File.Exists(selectedPath) || !ensureExists)
				{
					path = selectedPath;
					return true;
				}
			}
			return false;
		}
		
		public List<SettingsItem> GetSettingItems(string commandName)
		{
			var items = new List<SettingsItem>();
			// Stored before the lookup, so an unknown command leaves the handlers an empty list.
			_lastSettingItems = items;
			var method = typeof(Plgn_OpenCV).GetMethod(commandName, BindingFlags.Static | BindingFlags.Public);
			if (method is null)
			{
				return items;
			}
			// Ids are numbered from 1 in parameter order.
			int id = 1;
			foreach (var parameter in method.GetParameters())
			{
				// The resource key is the title-cased parameter name, for example "out_path" gives
				// "OutPath".
				var displayName = Resources.ResourceManager.GetString(TransformToTitleCase(parameter.Name!));

				var settingsOptions = new SettingsOptions();
				var item = new SettingsItem()
				{
					Id = id++,
					IsRequired = !parameter.HasDefaultValue,
					PlaceHolder = displayName!,
					PropertyName = parameter.Name!,
					SettingsOptions = settingsOptions
				};


				if (parameter.HasDefaultValue)
				{
					settingsOptions.DefaultValue = parameter.DefaultValue!;
				}

				items.Add(item);
				// One combo option per enum value. If no value's name matches the default's text,
				// the first option is marked as the default.
				if (parameter.ParameterType.IsEnum)
				{
					item.SettingsControl = SettingsControl.ComboBox;
					bool hasDefault = false;
					foreach (var value in Enum.GetValues(parameter.ParameterType))
					{
						var valueName = value.ToString()!;
						bool isDefault = parameter.DefaultValue?.ToString() == valueName;
						hasDefault |= isDefault;

						var settingsOptionItem = new SettingsOptionItem()
						{
							Text = valueName,
							IsDefault = isDefault,
						};

						settingsOptions.ItemsSource.Add(settingsOptionItem);
					}

					if (!hasDefault)
					{
						settingsOptions.ItemsSource.First().IsDefault = true;
					}
				}
				else if (typeof(bool).IsAssignableFrom(parameter.ParameterType))
				{
					item.SettingsControl = SettingsControl.CheckBox;
					if (!parameter.HasDefaultValue)
					{
						settingsOptions.DefaultValue = false;
					}
				}
				else if (typeof(int).IsAssignableFrom(parameter.ParameterType) || typeof(double).IsAssignableFrom(parameter.ParameterType) || typeof(float).IsAssignableFrom(parameter.ParameterType))
				{
					item.SettingsControl = SettingsControl.BetterNumericText;
					if (!parameter.HasDefaultValue)
					{
						settingsOptions.DefaultValue = 0;
					}
				}
				else
				{
					item.SettingsControl = SettingsControl.Text;
					// Path parameters are prefilled from the current source and destination paths.
					if (parameter.Name == "inpath")
					{
						settingsOptions.DefaultValue = SourceImagePath;
					}
					else if (parameter.Name == "outpath")
					{
						settingsOptions.DefaultValue = DestinationImagePath;
					}
				}
			}
			return items;
		}
			
		/// <summary>
		/// Splits on '_', lowercases each part, title-cases it with the current culture and joins
		/// them with no separator, so "GAUSSIAN_blur" becomes "GaussianBlur".
		/// </summary>
		private static string TransformToTitleCase(string str)
		{
			return string.Join("", str.Split('_').Select(n =>
			{
				return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(n.ToLower());
			}));
		}
	}
}
