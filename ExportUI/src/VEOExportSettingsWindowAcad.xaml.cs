/*
 * Settings dialog bound to the shared options view model. OK saves the settings, and Info opens
 * VEOExportInfoWindow with the same interop objects. Closing calls VEOExportUI.DoExit unless the
 * three-argument constructor was given false.
 */
using ExportUI.Base;
using ExportUI.Interop;
using ExportUI.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace ExportUI
{
  /// <summary>
  /// Interaction logic for VEOExportSettingsWindowAcad.xaml
  /// </summary>
  public partial class VEOExportSettingsWindowAcad : Window
  {
    private bool _isVisibilityChanged = false;
    private bool _isRevitLocationChanged = false;

    private IApplicationInterop appInterop;
    private VEOInterop veoInterop;
    public OptionsTabViewModel OptionsTabVM { get; private set; }

    private bool disposeOnExit = true;

    public VEOExportSettingsWindowAcad()
    {
      InitializeComponent();

      OptionsTabVM = VEOExportUI.OptionsTabVM;
      this.DataContext = OptionsTabVM;
      this.Closing += new System.ComponentModel.CancelEventHandler(window_Closing);
    }

    public VEOExportSettingsWindowAcad(IApplicationInterop appInterop, VEOInterop veoInterop) : 
      this()
    {
      this.appInterop = appInterop;
      this.veoInterop = veoInterop;
    }

    public VEOExportSettingsWindowAcad(IApplicationInterop appInterop, VEOInterop veoInterop, bool dispose) : 
      this(appInterop, veoInterop)
    {
      this.disposeOnExit = dispose;
    }


    private void RadioButtonRevit_Checked(object sender, RoutedEventArgs e)
    {
      // Either location radio button marks the location setting as changed.
      _isRevitLocationChanged = true;
    }

    private void RadioButtonAsk_Checked(object sender, RoutedEventArgs e)
    {
      _isRevitLocationChanged = true;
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
      // The window defaults to true, so only the three-argument constructor with false skips
      // DoExit on close.
      if (disposeOnExit)
      {
        VEOExportUI.DoExit();
      }
    }

    private void buttonInfo_Click(object sender, RoutedEventArgs e)
    {
      VEOExportInfoWindow infoWindow = new VEOExportInfoWindow(this.appInterop, this.veoInterop);
      infoWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
      // Shown modally and topmost so it stays above this window. appInterop and veoInterop are
      // null if this window was built with the parameterless constructor.
      infoWindow.Topmost = true;
      infoWindow.ShowDialog();
    }
  }
}
