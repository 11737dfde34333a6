using System;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// Message and question dialogs: icon by type, caption, heading, message, details, an optional
    /// link and one button per Choice, with an optional "don't show again" check box.
    /// Callable from any thread: the dialog is shown on the GUI thread of its owner or MainForm.
    /// </summary>
    public static class AdvancedDialog
    {
        /// <summary>
        /// Hidden main form: the owner when none is given, and the way to the GUI thread.
        /// </summary>
        public static Form MainForm { get; set; }

        /// <summary>
        /// Shows a modal message. When dontAskAgainId is not null the dialog offers "don't show
        /// again", and once that was ticked the message is not shown any more.
        /// </summary>
        public static void ShowModal(AdvancedDialogType type, string dontAskAgainId, string caption, string mainText = null, string subText = null)
        {
            ShowModal(null, type, dontAskAgainId, caption, mainText, subText);
        }

        /// <summary>
        /// Same as ShowModal(type, ...) with an owner window.
        /// </summary>
        public static void ShowModal(IWin32Window owner, AdvancedDialogType type, string dontAskAgainId, string caption, string mainText = null, string subText = null)
        {
            var param = new AdvancedDialogParam(type, caption)
            {
                MainText = mainText,
                SubText = subText,
            };
            param.Id = dontAskAgainId;
            Show(owner, param, true);
        }

        /// <summary>
        /// Shows the dialog and waits until it is closed. The chosen choice's callback has run (or,
        /// for a ChoiceAsync, has been queued) when this returns. A remembered "don't show again"
        /// answer runs that choice without showing anything.
        /// </summary>
        public static AdvancedDialogResult ShowModal(AdvancedDialogParam param)
        {
            return Show(param.Parent, param, true);
        }

        /// <summary>
        /// Shows the dialog without waiting; the chosen choice's callback runs on the GUI thread
        /// when the dialog closes.
        /// </summary>
        public static void Show(AdvancedDialogParam param)
        {
            Show(param.Parent, param, false);
        }

        private static AdvancedDialogResult Show(IWin32Window owner, AdvancedDialogParam param, bool modal)
        {
            var result = new AdvancedDialogResult();
            if (owner == null && modal)
            {
                // A modal dialog belongs to the active window (it cannot close meanwhile), so it
                // stays in front of it even when that window is TopMost (the item window is).
                owner = Form.ActiveForm;
            }
            if (owner == null)
            {
                owner = MainForm;
            }
            InvokeOnGuiThread(owner as Control, () =>
            {
                int remembered;
                if (DontAskAgain.TryGetAnswer(param.Id, out remembered))
                {
                    if (param.HasChoices && remembered >= 0 && remembered < param.Choices.Length)
                    {
                        param.Choices[remembered].Run();
                    }
                    return;
                }

                var form = new AdvancedDialogForm(param, UsableOwner(owner));
                if (modal)
                {
                    using (form)
                    {
                        form.ShowDialog(UsableOwner(owner));
                        Finish(form, param, result);
                    }
                }
                else
                {
                    form.FormClosed += (s, e) => Finish(form, param, result);
                    form.Show(UsableOwner(owner));
                    // Some window managers do not focus a new window by themselves; without the
                    // focus CloseIfDeactive would never fire.
                    form.Activate();
                }
            });
            return result;
        }

        /// <summary>
        /// After the dialog closed: remembers the answer if asked to, then runs the chosen choice.
        /// A message without choices counts as answered however it was closed; a dialog with
        /// choices only when one was chosen, since that is the answer to give next time.
        /// </summary>
        private static void Finish(AdvancedDialogForm form, AdvancedDialogParam param, AdvancedDialogResult result)
        {
            bool answered = form.Answered || !param.HasChoices;
            if (answered && form.DontAskAgainBox != null && form.DontAskAgainBox.Checked)
            {
                DontAskAgain.Remember(param.Id, form.SelectedIndex);
                result.DontAskAgainButton = form.DontAskAgainBox;
            }
            if (form.SelectedIndex >= 0)
            {
                param.Choices[form.SelectedIndex].Run();
            }
        }

        /// <summary>
        /// Runs the action on the thread of the owner (or of MainForm) when that window exists
        /// and belongs to another thread; otherwise runs it here, so it works before MainForm has a
        /// window and without any window at all.
        /// </summary>
        private static void InvokeOnGuiThread(Control owner, Action action)
        {
            Control target = IsLive(owner) ? owner : MainForm;
            if (IsLive(target) && target.InvokeRequired)
            {
                target.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private static bool IsLive(Control control)
        {
            return control != null && !control.IsDisposed && control.IsHandleCreated;
        }

        /// <summary>
        /// The owner if it can own a window of this thread: a control with a window created on
        /// this thread, or a bare window handle. Otherwise null.
        /// </summary>
        private static IWin32Window UsableOwner(IWin32Window owner)
        {
            Control control = owner as Control;
            if (control == null)
            {
                return owner;
            }
            return IsLive(control) && !control.InvokeRequired ? control : null;
        }
    }
}
