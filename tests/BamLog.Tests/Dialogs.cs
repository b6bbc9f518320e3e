using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BamLog.Tests
{
    /// <summary>
    /// Answers the modal dialogs that a job shows by clicking the given buttons in order, and keeps
    /// the caption of each dialog it answered. Its timer ticks inside the dialogs' message loops.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 100 };
        private readonly Queue<string> _buttons;
        public readonly List<string> Captions = new List<string>();

        public Dialogs(params string[] buttons)
        {
            _buttons = new Queue<string>(buttons);
            _timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    Button button = Buttons(form).FirstOrDefault(b => _buttons.Count > 0 && b.Text.Replace("&", "") == _buttons.Peek());
                    if (button != null)
                    {
                        _buttons.Dequeue();
                        Captions.Add(form.Text);
                        button.PerformClick();
                        return;
                    }
                }
            };
            _timer.Start();
        }

        private static IEnumerable<Button> Buttons(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => Buttons(c).Concat(c is Button ? new[] { (Button)c } : new Button[0]));
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
