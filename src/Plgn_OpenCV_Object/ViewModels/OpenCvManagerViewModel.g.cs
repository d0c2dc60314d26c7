// The half of OpenCvManagerViewModel that its code generator writes from the [GenerateProperty]
// fields and [GenerateCommand] methods (the generator is not served here).
using System.ComponentModel;
using System.Windows.Media;
using OpenCV.ViewModels;
using Prism.Commands;

namespace Plgn_OpenCV_Object.ViewModels
{
	partial class OpenCvManagerViewModel
	{
		public event PropertyChangedEventHandler PropertyChanged;

		void RaisePropertyChanged(PropertyChangedEventArgs e) => PropertyChanged?.Invoke(this, e);

		public ImageSource Image
		{
			get => image;
			set
			{
				if (Equals(image, value)) return;
				image = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Image)));
			}
		}

		public string SourceImagePath
		{
			get => sourceImagePath;
			set
			{
				if (Equals(sourceImagePath, value)) return;
				sourceImagePath = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SourceImagePath)));
				OnSourceImagePathChanged();
			}
		}

		public string DestinationImagePath
		{
			get => destinationImagePath;
			set
			{
				if (Equals(destinationImagePath, value)) return;
				destinationImagePath = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DestinationImagePath)));
				OnDestinationImagePathChanged();
			}
		}

		public NameDisplayName SelectCommand
		{
			get => selectCommand;
			set
			{
				if (Equals(selectCommand, value)) return;
				selectCommand = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SelectCommand)));
			}
		}

		public NameDisplayName[] Commands
		{
			get => commands;
			set
			{
				if (Equals(commands, value)) return;
				commands = value;
				RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Commands)));
			}
		}

		DelegateCommand backCommand;
		public DelegateCommand BackCommand => backCommand ??= new DelegateCommand(Back);

		DelegateCommand forwardCommand;
		public DelegateCommand ForwardCommand => forwardCommand ??= new DelegateCommand(Forward);

		DelegateCommand loadImageCommand;
		public DelegateCommand LoadImageCommand => loadImageCommand ??= new DelegateCommand(LoadImage);

		DelegateCommand saveAsImageCommand;
		public DelegateCommand SaveAsImageCommand => saveAsImageCommand ??= new DelegateCommand(SaveAsImage);

		DelegateCommand chooseFileSourceCommand;
		public DelegateCommand ChooseFileSourceCommand => chooseFileSourceCommand ??= new DelegateCommand(ChooseFileSource);

		DelegateCommand chooseFileDestinationCommand;
		public DelegateCommand ChooseFileDestinationCommand => chooseFileDestinationCommand ??= new DelegateCommand(ChooseFileDestination);

		DelegateCommand runCommand;
		public DelegateCommand RunCommand => runCommand ??= new DelegateCommand(Run);
	}
}
