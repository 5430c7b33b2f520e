/*
 * Gives a WPF window a title-bar question-mark button that shows a message box. Once the native
 * handle exists, OnSourceInitialized removes the minimize and maximize boxes, adds the
 * context-help extended style, refreshes the frame and hooks the window's message loop. The hook
 * catches the help system command and shows HelpMessage, which subclasses may set before the
 * window is shown.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace ExportUI
{
  public class BaseWindowWithHelpButton : Window
  {

    const uint WS_EX_CONTEXTHELP = 0x00000400;
    const uint WS_MINIMIZEBOX = 0x00020000;
    const uint WS_MAXIMIZEBOX = 0x00010000;

    const int GWL_STYLE = -16;
    const int GWL_EXSTYLE = -20;

    const int SWP_NOSIZE = 0x0001;
    const int SWP_NOMOVE = 0x0002;
    const int SWP_NOZORDER = 0x0004;
    const int SWP_FRAMECHANGED = 0x0020;

    [DllImport("user32.dll")]
    private static extern uint GetWindowLong(IntPtr hwnd, int index);
    [DllImport("user32.dll")]
    private static extern int SetWindowLong(IntPtr hwnd, int index, uint newStyle);
    [DllImport("user32.dll")]
    private static extern bool SetWindowPos(IntPtr hwnd, IntPtr hwndInsertAfter,
        int x, int y, int width, int height, uint flags);

    const int WM_SYSCOMMAND = 0x112;
    const int WM_MOUSEMOVE = 0x0200;
    const int WM_MOUSEHOVER = 0x02A1;
    const int SC_CONTEXTHELP = 0xF180;

    /// <summary>
    /// Read when the help button is clicked, so it can be changed at any time before then.
    /// </summary>
    public string HelpMessage = "This is a base dialog with a help button.";

    protected override void OnSourceInitialized(EventArgs e)
    {
      base.OnSourceInitialized(e);

      // The handle only exists from OnSourceInitialized onward, which is why the styling is done
      // here and not in the constructor. Windows shows the help button only when the minimize and
      // maximize boxes are absent, so both bits are cleared first.
      var hwnd = new WindowInteropHelper(this).Handle;
      uint style = GetWindowLong(hwnd, GWL_STYLE);
      style &= ~(WS_MINIMIZEBOX | WS_MAXIMIZEBOX);
      SetWindowLong(hwnd, GWL_STYLE, style);

      var exStyle = GetWindowLong(hwnd, GWL_EXSTYLE);
      exStyle |= WS_EX_CONTEXTHELP;
      SetWindowLong(hwnd, GWL_EXSTYLE, exStyle);

      // Style changes made with SetWindowLong only reach the drawn frame after SWP_FRAMECHANGED.
      // The other flags keep position, size and z-order as they are.
      SetWindowPos(hwnd, IntPtr.Zero, 0, 0, 0, 0,
          SWP_FRAMECHANGED | SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER);

      ((HwndSource)PresentationSource.FromVisual(this))
          .AddHook(new HwndSourceHook(HelpHook));
    }

    private IntPtr HelpHook(
        IntPtr hwnd,
        int msg,
        IntPtr wParam,
        IntPtr lParam,
        ref bool handled)
    {
      if (msg == WM_SYSCOMMAND)
      {
        // The low four bits of wParam are for system use, so they are masked off before the
        // comparison with SC_CONTEXTHELP.
        if (((int)wParam & 0xFFF0) == SC_CONTEXTHELP)
        {
          MessageBox.Show(HelpMessage);

          // Marking the message handled stops default processing, which would otherwise put the
          // cursor into help-pick mode.
          handled = true;
        }
      }
      return IntPtr.Zero;
    }

    private struct POINT
    {
      public int x;
      public int y;
    }

    private struct MSLLHOOKSTRUCT
    {
      public POINT pt;
      public uint mouseData;
      public uint flags;
      public uint time;
      public IntPtr dwExtraInfo;
    }
  }
}
