/*
 * Info dialog bound to the shared options view model. It shows the cache location, checks the host
 * application connection, and lets the user change, reset and save the config file path. The
 * constructor widens the window to fit a long cache path.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Microsoft.Win32;
using PelteFen;
using ExportUI.Interop;
using ExportUI.Base;
using ExportUI.ViewModels;

namespace ExportUI
{
  /// <summary>
  /// Interaction logic for VEOExportInfoWindow.xaml
  /// </summary>
  public partial class VEOExportInfoWindow : Window
  {
    private IApplicationInterop appInterop;
    private VEOInterop veoInterop;

    private OptionsTabViewModel OptionsTabVM { get; set; }

    public VEOExportInfoWindow()
    {
      InitializeComponent();

      OptionsTabVM = VEOExportUI.OptionsTabVM;
      this.DataContext = OptionsTabVM;
      this.Closing += new System.ComponentModel.CancelEventHandler(window_Closing);

      string cacheLoc = OptionsTabVM.VeoCacheLocation;
      textBlockCacheLocation.Text = cacheLoc;
      // Measuring with unbounded space gives the text's natural width before layout. Any width
      // beyond 160 is added to the window, so a 220-wide path widens it by 60.
      textBlockCacheLocation.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
      double width = textBlockCacheLocation.DesiredSize.Width;
      if (width > 160d)
      {
        this.Width += width - 160d;
      }
    }

    public VEOExportInfoWindow(IApplicationInterop appInterop, VEOInterop veoInterop) :
      this()
    {
      // buttonDetect_Click uses appInterop, so it only works when the window was built with this
      // constructor.
      this.appInterop = appInterop;
      this.veoInterop = veoInterop;
    }

    private void buttonDetect_Click(object sender, RoutedEventArgs e)
    {
      textBlockAppConnection.Text = "Detecting";
      string msg = "";
      Guid appGuid = Guid.Empty;
      bool ret = appInterop.PreLaunchCheckWithoutVisibility(out msg, out appGuid);
      if (!ret)
      {
        textBlockAppConnection.Text = msg;
        textBlockAppConnection.ToolTip = msg;
      }
      else
      {
        textBlockAppConnection.Text = "OK";
        textBlockAppConnection.ToolTip = "OK";
      }
    }

    private void buttonChangeConfig_Click(object sender, RoutedEventArgs e)
    {
      OptionsTabVM.ChangeConfigFile();
    }

    private void buttonResetConfig_Click(object sender, RoutedEventArgs e)
    {
      // Only the in-memory path is cleared; it is written out when OK calls SaveCurrentSettings.
      // Cancel does not save, but the view model is shared, so the cleared value stays in memory.
      OptionsTabVM.VeoConfigFilePath = "";
    }

    private void buttonOK_Click(object sender, RoutedEventArgs e)
    {
      OptionsTabVM.SaveCurrentSettings();

      Close();
    }

    private void buttonCancel_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    private void window_Closing(object sender, System.EventArgs e)
    {

    }
  }
}
