// Stand-in for the person in front of Revit: while it lives, every modal dialog or message box that
// opens on this thread (WinForms, Mono) is printed as "[title] text" and answered with its accept
// button's result, else OK. A WinForms timer looks every 200 ms; its ticks run inside the dialog's
// modal loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RevitHost
{
    public sealed class DialogAnswerer : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 200 };
        private readonly TextWriter output;

        public DialogAnswerer(TextWriter output)
        {
            this.output = output;
            timer.Tick += (sender, e) => Answer();
            timer.Start();
        }

        /// <summary>What each answered dialog showed, "[title] text", in order.</summary>
        public List<string> Answered { get; } = new List<string>();

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !form.Modal)
                    continue;
                string shown = "[" + form.Text + "] " + TextOf(form);
                Answered.Add(shown);
                output.WriteLine(shown);
                IButtonControl accept = form.AcceptButton;
                form.DialogResult = accept != null && accept.DialogResult != DialogResult.None ? accept.DialogResult : DialogResult.OK;
            }
        }

        // Mono's message box draws its text itself (field msgbox_text); other dialogs show it in labels.
        private static string TextOf(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
                return (string)text.GetValue(form);
            return string.Join(" ", Controls(form).OfType<Label>().Select(l => l.Text));
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Controls(c))
                    yield return d;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
