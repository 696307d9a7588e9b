/*
 * Sets up the main window by binding it to a MainViewMode built with the window itself, applying
 * the full-screen helper and setting a release date. It also lets the user drag the window by
 * clicking on it.
 */
using GeneralUI;
using GeneralUI.cls;
using GarlaTia.mode;
using GarlaTia.viewmode;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace MG2240eBAS2Z
{
	/// <summary>
	/// MainWindow.xaml 的交互逻辑
	/// </summary>
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();
			DataContext = new MainViewMode(this);
			FullScreenManage.RepairWpfWindowFullScreenBehavior(this);
			ReleaseDate.setReleaseDate("12/21/2018");
		}

		private void moveForm(object sender, MouseButtonEventArgs e)
		{
			// WPF's DragMove throws if the left button is not pressed, so presses of other buttons
			// are ignored here.
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				DragMove();
			}
		}
	}
}
