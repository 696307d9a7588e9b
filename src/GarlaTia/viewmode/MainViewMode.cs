/*
 * Drives the main window: when constructed it loads the factory default configuration, then turns
 * menu, title-bar and settings-menu clicks into page changes, window state changes and
 * configuration file operations. Three commands, each created on first read, pass the clicked
 * control to menuCommand, maxMainClose or settingMenu, and each of these switches on the control's
 * Tag string. Reading or writing a configuration goes through ReadAtlasFile and WriteAtlasFile.
 * The project name is then stored in the AllData singleton, and the window's frames are refreshed
 * so that their pages reload with the new values. The fileName field is shared by the reset and
 * save paths.
 */
using System;
using System.Windows.Controls;
using GeneralUI.windows;
using GeneralUI.cls;
using System.Windows;
using System.Diagnostics;
using GarlaTia.cls;
using MG2240eBAS2Z;
using GarlaTia.mode;
using GarlaTia.windows;
using Microsoft.Win32;

namespace GarlaTia.viewmode
{
    /// <summary>
    /// main 界面，
    /// </summary>
    public class MainViewMode : ViewModeBase
    {
        /// <summary>
        /// Window whose frames, popup and state every handler changes; it is set once in the
        /// constructor.
        /// </summary>
        private MainWindow mWin;

        /// <summary> main界面 菜单栏 的事件 </summary>
        private GeneralCommand _menuCmd = null;
        public GeneralCommand menuCmd
        {
            get
            {
                // Built on first access and then kept, so every binding shares one command; the
                // parameter goes on unchanged to menuCommand, which expects the clicked
                // RadioButton.
                if (_menuCmd == null)
                {
                    _menuCmd = new GeneralCommand((param) =>
                    {
                        menuCommand(param);
                    });
                }

                return _menuCmd;
            }
            // Setting null makes the next get build the default command again, the one that calls
            // menuCommand.
            set { _menuCmd = value; }
        }

        /// <summary>
        /// 最大化 ，最小化， 关闭窗体 等 相关的事件
        /// </summary>
        private GeneralCommand _minMaxCloseCmd;
        public GeneralCommand maxMainCloseBt
        {
            get
            {
                // Same create-on-first-read pattern; the parameter is expected to be a Button
                // whose Tag is Help, Min, Max or Close.
                if (_minMaxCloseCmd == null)
                {
                    _minMaxCloseCmd = new GeneralCommand((param) =>
                        {
                            maxMainClose(param);
                        });
                }
                return _minMaxCloseCmd;
            }
            set { _minMaxCloseCmd = value; }
        }
        /// <summary>
        /// setting菜单栏的操作
        /// </summary>
        private GeneralCommand m_settingMenu;
        public GeneralCommand menuSettingCommand
        {
            get 
            {
                // Read-only, unlike the two commands above; it passes the clicked settings-menu
                // Button to settingMenu.
                if (m_settingMenu == null)
                {
                    m_settingMenu = new GeneralCommand((para) =>
                        {
                            settingMenu(para);
                        });
                }
                return m_settingMenu; 
            }
        }

        /// <summary>
        /// Last configuration path or name handled by reset or saveFile; after a confirmed saveFile
        /// it holds the bare project name, with no folder or extension.
        /// </summary>
        string fileName;
        /// <summary>
        /// Path of the factory default configuration, built from the executable folder.
        /// </summary>
        string localfileName;//本地程序目录文件
        /// <summary>
        /// The assembly's version, shown by About.
        /// </summary>
        string version
        {
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }
        /// <summary>
        /// Read when About is chosen, since MainWindow sets the date after building this view model.
        /// </summary>
        string releaseDate
        {
            get { return ReleaseDate.getReleaseData(); }
        }
        public MainViewMode(MainWindow win)
        {
            // The default configuration is read before the window is used, so the shared data
            // holds factory values until a file is opened.
            mWin = win;
            localfileName = AppDomain.CurrentDomain.BaseDirectory + "files\\default_file_admin.Z4HDM";
            ReadAtlasFile.readFile(localfileName);
        }
        /// <summary>
        /// main界面左侧菜单栏 相关处理
        /// </summary>
        /// <param name="sender"></param>
        private void menuCommand(object sender)
        {
            RadioButton rb = sender as RadioButton;
            // A button with no Tag does nothing, and an empty Tag opens the settings popup instead
            // of changing the page.
            if (rb.Tag == null)
            {
                return;
            }
            if (rb.Tag.ToString().Equals(""))
            {
                mWin.settingMenu.IsOpen = true;
                return;
            }
            // Each known page path also swaps the title and footer frames to the matching pair.
            // Any other Tag falls to default, which leaves the current title and footer in place
            // while the page still changes.
            switch (rb.Tag.ToString())
            {
                case "..\\pages\\MixerLevels.xaml":
                    mWin.titleContent.Source = new Uri("..\\pages\\GeneralTitle.xaml", UriKind.Relative);
                    mWin.foot.Source = new Uri("..\\pages\\MixerLevelFoot.xaml", UriKind.Relative);
                    break;
                case "..\\pages\\MicLineSetting.xaml":
                    mWin.titleContent.Source = new Uri("..\\pages\\MicLineTitle.xaml", UriKind.Relative);
                     mWin.foot.Source = new Uri("..\\pages\\MicLineFoot.xaml", UriKind.Relative);
                    break;
                case "..\\pages\\AuxSetting.xaml":
                    mWin.titleContent.Source = new Uri("..\\pages\\AuxTitle.xaml", UriKind.Relative);
                    mWin.foot.Source = new Uri("..\\pages\\AuxBtFoot.xaml", UriKind.Relative);
                    break;
                case "..\\pages\\MaskingSettingZone1.xaml":
                    mWin.titleContent.Source = new Uri("..\\pages\\Zone1Title.xaml", UriKind.Relative);
                    mWin.foot.Source = new Uri("..\\pages\\MaskingZone1Foot.xaml", UriKind.Relative);
                    break;
                case "..\\pages\\MaskingSettingZone2.xaml":
                    mWin.titleContent.Source = new Uri("..\\pages\\Zone2Title.xaml", UriKind.Relative);
                    mWin.foot.Source = new Uri("..\\pages\\MaskingZone2Foot.xaml", UriKind.Relative);
                    break;
                case "..\\pages\\MaskingSettingZone3.xaml":
                    mWin.titleContent.Source = new Uri("..\\pages\\Zone3Title.xaml", UriKind.Relative);
                    mWin.foot.Source = new Uri("..\\pages\\MaskingZone3Foot.xaml", UriKind.Relative);
                    break;
                case "..\\pages\\MaskingSettingZone4.xaml":
                    mWin.titleContent.Source = new Uri("..\\pages\\Zone4Title.xaml", UriKind.Relative);
                    mWin.foot.Source = new Uri("..\\pages\\MaskingZone4Foot.xaml", UriKind.Relative);
                    break;
                default:
                    break;
            }
            // The Tag is loaded as a URI relative to the application, so it must name an existing
            // page.
            mWin.pageContent.Source = new Uri(rb.Tag.ToString(), UriKind.Relative);
           
            Console.WriteLine(rb.Tag);
        }
        /// <summary>
        /// 最大  最小化 等事件按钮
        /// </summary>
        /// <param name="sender"></param>
        private void maxMainClose(object sender)
        {
            // The sender must be a Button; a Tag that matches no case changes nothing but is still
            // written to the console.
            switch ((sender as Button).Tag.ToString())
            {
                case "Help":
                     // Opens help.pdf from the executable folder through the shell's file
                     // association.
                     Process.Start(AppDomain.CurrentDomain.BaseDirectory + "help.pdf");
                    break;
                case "Min":
                    mWin.WindowState = WindowState.Minimized;
                    break;
                case "Max":
                    // Max toggles the window: a maximized window returns to Normal, and any other
                    // state, Minimized included, becomes Maximized.
                    if (mWin.WindowState == WindowState.Maximized)
                    {
                        mWin.WindowState = WindowState.Normal;
                    }
                    else
                    {
                        mWin.WindowState = WindowState.Maximized;
                    }
                    break;
                case "Close":
                    // Answering yes opens the save dialog. The window closes afterwards whether
                    // the user answered no, saved, or cancelled the dialog.
                    if (MessageBoxEx.Question("Save the configuration?", ControlHelper.GetTopWindow()))
                    {
                        saveFile();
                    }
                     mWin.Close();
                    break;
                default:
                    break;
            }
            Console.WriteLine(((Button)sender).Tag);
        }

        private void settingMenu(object sender)
        {
            // A sender that is not a Button is ignored, and a Tag other than reset, save, open or
            // about matches no case and does nothing.
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }
            else
            {
                switch (button.Tag.ToString())
                {
                    case "reset":
                        string msg = "Loading the factory default setting.\nwill erase current setting.\nAre you sure you want to do this?";
                        if (MessageBoxEx.Question(msg, null))
                        {
                            // Reset reloads the same default file the constructor read and names
                            // the project Blank Project; refreshing the three frames reloads their
                            // pages so they show the reloaded values.
                            fileName = AppDomain.CurrentDomain.BaseDirectory + "files\\default_file_admin.Z4HDM";
                            ReadAtlasFile.readFile(fileName);
                            AllData.getInstance().fileName = "Blank Project";

                            mWin.pageContent.Refresh();
                            mWin.foot.Refresh();
                            mWin.titleContent.Refresh();
                        }
                        break;
                    case "save":
                        SaveFileDialog saveFile = new SaveFileDialog();
                        saveFile.Filter = ".Z4HDM file|*.Z4HDM";
                        saveFile.RestoreDirectory = false;
                        // ShowDialog returns a nullable bool, so comparing it with true treats
                        // both cancel and null as no save.
                        if (true == saveFile.ShowDialog())
                        {
                            // This path leaves the shown project name unchanged; the save on
                            // close also updates the name.
                            WriteAtlasFile.writeFile(saveFile.FileName, 2);
                        }
                        break;
                    case "open":
                        OpenFileDialog openFile = new OpenFileDialog();
                        openFile.Filter = "Z4HDM file|*.Z4HDM";
                        openFile.RestoreDirectory = false;
                        // A false result, which comes from cancel, leaves the loaded configuration
                        // untouched.
                        if (false == openFile.ShowDialog())  break;
                        ReadAtlasFile.readFile(openFile.FileName);

                        // The value starts at 0xFF, so unless readDimeData writes 2 into it the
                        // warning appears; on a mismatch the data already loaded is kept.
                        byte device_model = 0xFF;
                        ReadFileAtlas.getInstance().readDimeData<byte>(ref device_model, "device", openFile.FileName);
                        if (device_model != 2)
                        {
                            MessageBoxEx.Warning("This file is not this device file.\nSome information may be lost.", ControlHelper.GetTopWindow());
                        }
                        // Strips the folder and the six-character extension: for C:\p\room.Z4HDM
                        // the last backslash is at index 4, so the substring starts at 5 with
                        // length 15 - 4 - 7 = 4, which gives room.
                        string fn = openFile.FileName.Substring(openFile.FileName.LastIndexOf("\\") + 1, openFile.FileName.Length - openFile.FileName.LastIndexOf("\\") - 7);
                        AllData.getInstance().fileName = fn;
                        mWin.pageContent.Refresh();
                        mWin.foot.Refresh();
                        mWin.titleContent.Refresh();
                        break;
                    case "about":
                        MessageBoxEx.Info(version + "\n" + releaseDate + "\n© Example Audio Corporation", ControlHelper.GetTopWindow());
                        break;
                }
            }
        }

        // 保存
        private void saveFile()
        {
            SaveFileDialog saveFile=new SaveFileDialog();
            saveFile.Filter = "Z4HDM file|*.Z4HDM";
            saveFile.RestoreDirectory = false;
            // Only a confirmed dialog writes the file, stores the name and refreshes the title;
            // cancel leaves everything as it was.
            if (true == saveFile.ShowDialog())
            {
                fileName = saveFile.FileName;
                // For D:\cfg\hall.Z4HDM this leaves hall.Z4HDM, and the next line drops the last
                // six characters to give hall, the name shown in the title.
                fileName = fileName.Substring(fileName.LastIndexOf("\\")+1);
                fileName = fileName.Substring(0, fileName.Length - 6);
                WriteAtlasFile.writeFile(saveFile.FileName,2);
                AllData.getInstance().fileName = fileName;
                mWin.titleContent.Refresh();
            }
        }
    }
}
